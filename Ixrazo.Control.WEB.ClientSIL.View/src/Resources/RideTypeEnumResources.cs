/*
 * Supplies two ride type labels from Catalog, PRIVATE at index 0 and BUSINESS at index 1, rebuilt
 * whenever the calling thread's two-letter language code differs from the recorded one.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class RideTypeEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            _items.Add(Catalog.Enum_RideType_PRIVATE);
            _items.Add(Catalog.Enum_RideType_BUSINESS);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                if (Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName != lastCulture)
                    _items = null;

                if (_items == null)
                    InitItems();

                return _items;
            }
            // The setter ignores its value, so the list cannot be replaced from outside.
            set
            {
            }
        }
    }
}
