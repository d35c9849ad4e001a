/*
 * Supplies five receipt kind labels from Catalog in a fixed order and rebuilds them when the
 * current thread's two-letter language changes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class ReceiptKindEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            // The order here sets each label's index in Items: ANOTHER at 0 through DISCOUNT at 4.
            _items.Add(Catalog.Enum_ReceiptKind_ANOTHER);
            _items.Add(Catalog.Enum_ReceiptKind_FUEL);
            _items.Add(Catalog.Enum_ReceiptKind_SERVICE);
            _items.Add(Catalog.Enum_ReceiptKind_GOODS);
            _items.Add(Catalog.Enum_ReceiptKind_DISCOUNT);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // Only the language part counts, so a switch from de-DE to de-AT reuses the list.
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != lastCulture)
                    _items = null;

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
