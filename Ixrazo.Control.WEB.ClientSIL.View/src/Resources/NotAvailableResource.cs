namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    /// <summary>
    /// Its text is the localized "not available" string for the language current at the moment
    /// ToString is called.
    /// </summary>
    public class NotAvailableResource
    {
        public override string ToString()
        {
            return Catalog.NotAvailable;
        }
    }
}
