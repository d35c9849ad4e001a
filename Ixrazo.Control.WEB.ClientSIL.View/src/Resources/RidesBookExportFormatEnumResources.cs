/*
 * Supplies the two export format labels from Catalog and reads them again whenever the calling
 * thread's two-letter language code changes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class RidesBookExportFormatEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            _items.Add(Catalog.Enum_RidesBookExportFormat_EXCEL_2007);
            _items.Add(Catalog.Enum_RidesBookExportFormat_PDF);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != lastCulture)
                    _items = null;

                // Runs on the first read, when _items and lastCulture are still null, and again
                // after a language change has cleared _items.
                if (_items == null)
                    InitItems();

                return _items;
            }
            set
            {
            }
        }
    }
}
