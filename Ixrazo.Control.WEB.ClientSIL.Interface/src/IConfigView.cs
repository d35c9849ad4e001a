/*
 * Exposes five tabs of a configuration view, all typed as object: common, reported appointments,
 * automatic exports, routes and spatial configuration.
 */
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IConfigView
        :
            ISilverlightView
    {
        object CommonTab { get; }

        object ReportedAppointmentsTab { get; }

        object AutomaticExportsTab { get; }

        object RoutesTab { get; }

        object SpatialConfigurationTab { get; }
    } // interface IConfigView
} // namespace Ixrazo.Control.WEB.ClientSIL.Interface
