/*
 * Holds the fixed parameter names for the vehicle modem ID, user name and password, so callers
 * share one spelling.
 */
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.InterfaceSIL
{
    public static class PcrtzASHXCommand
    {
        public const string Param_VehicleModemID = "vehicle";

        public const string Param_UserName = "user";

        public const string Param_Password = "pwd";
    }
}
