namespace Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface
{
  public enum TrackItemEvent
  {
    NONE = 0,
    /// <summary>
    /// The same kind as NONE, under the name the map view model reads.
    /// </summary>
    None = NONE,

    /// <summary>
    /// Reci 1, prvni BEGIN a posledni END
    /// </summary>
    RIDE_BEGIN_END = 1,

    /// <summary>
    /// RIDE_BEGIN_END +Event controlls
    /// </summary>
    RIDE_BEGIN_END_EC_CHANGE = 2,

    /// <summary>
    /// Jen cil ~ Event controlls
    /// </summary>
    EC_CHANGE = 3,

    /// <summary>
    /// Values are stored as integers, so keep existing numbers stable when adding kinds.
    /// </summary>
    LONG_STANDING_WITH_IGNITION = 4,
    /// <summary>
    /// Combines ride begin and end with long standing while ignition is on.
    /// </summary>
    RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION = 5,
  }
}
