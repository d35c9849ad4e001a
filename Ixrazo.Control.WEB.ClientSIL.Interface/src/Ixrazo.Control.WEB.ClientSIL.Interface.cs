using System.Windows;
namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    /// <summary>
    /// Branding modes picked at start-up from the CLIENTMODE argument; DEFAULT is the first member,
    /// so it is also the enum's zero value.
    /// </summary>
    public enum ClientModes
    {
        DEFAULT,
        BRAVETIX,
        CYTEDOREN,
        CYTEDORCS,
        SYVANIA,
        WEB,
        Ixrazo,
        Cytedor,
        Pelbefen,
        Travel,
        TelvoLia,
        Demo,
        Test,
        Training,
        Truck_Logistics,
        BankCashDispenser,
        ETerminalCashRecycler,
        ETerminalPayment,
        // the same modes as above under the names that the start-up code and the view models use:
        // one main page each (App: Soldemex, Cytedor_EN, Cytedor_CS, Cytedor_DE, default)
        Standard = DEFAULT,
        Soldemex = BRAVETIX,
        Cytedor_EN = CYTEDOREN,
        Cytedor_CS = CYTEDORCS,
        Cytedor_DE = SYVANIA,
    }
    public sealed class Common
    {
        /// <summary>
        /// The private constructor and the sealed modifier keep this type from being created or
        /// derived; it only holds the argument key names.
        /// </summary>
        private Common () { } // static strings only
        public const string ARG_CLIENTMODE = "CLIENTMODE";
        /// <summary>
        /// database (sql login/password), if other then none: windows authentication
        /// </summary>
        public const string ARG_LOGINMODE = "LOGINMODE";
        /// <summary>
        /// Argument keys are compared as written, so renaming any of these strings changes what the
        /// start-up arguments must contain.
        /// </summary>
        public const string ARG_USER = "USER";
        public const string ARG_PASSWORD = "PASSWORD";
        public const string ARG_AUTOLOGIN = "AUTOLOGIN";
        /// <summary>
        /// Client application is started from an external web browser not from a web page inside a web browser
        /// </summary>
        public const string ARG_OOB = "OOB";
    }
}
