/*
 * Workspace page view exposing its monitoring, rides book and config tabs as objects.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IWorkspacePageView : ISilverlightView
    {
        object MonitoringTab { get; }
        object RidesBookTab { get; }
        object ConfigTab { get; }
    }
}
