using Ixrazo.Control.Interface.MILAVIK;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    /// <summary>
    /// Placeholder driver for the "no driver" combo box entry.
    /// </summary>
    public class NullRidesBookDriver : RidesBookDriver
    {
        public override string DriverName
        {
            get { return Catalog.ComnboBoxItem_RidesBookDriver_NullDriverName; }
            // Assignments are ignored, so the entry stays fixed.
            set { }
        }

        public override long DriverCardID
        {
            // Card ID 0 marks the no-driver entry.
            get { return 0; }
            set { }
        }
    }
}
