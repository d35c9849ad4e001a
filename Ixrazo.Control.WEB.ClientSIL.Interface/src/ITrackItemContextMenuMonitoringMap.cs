namespace Ixrazo.Control.WEB.ClientSIL.View.Intefrace
{
    /// <summary>
    /// The context menu of a track item in the monitoring map; the view model sets itself as its
    /// DataContext so that the menu's commands bind to it.
    /// </summary>
    public interface ITrackItemContextMenuMonitoringMap
    {
        object DataContext { get; set; }
    }
}
