namespace Ixrazo.Control.WEB.ClientSIL.View.Intefrace
{
    /// <summary>
    /// The context menu of a track item in the rides book map; the view model sets itself as its
    /// DataContext so that the menu's commands bind to it.
    /// </summary>
    public interface ITrackItemContextMenuRidesBookMap
    {
        object DataContext { get; set; }
    }
}
