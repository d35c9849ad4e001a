/*
 * Supplies the seven day names from Catalog, Sunday at index 0, and rebuilds the list whenever the
 * calling thread's two-letter language differs from the one it was built under.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class DayOfWeekEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            _items.Add(Catalog.Enum_DayOfWeek_Sunday);
            _items.Add(Catalog.Enum_DayOfWeek_Monday);
            _items.Add(Catalog.Enum_DayOfWeek_Tuesday);
            _items.Add(Catalog.Enum_DayOfWeek_Wednesday);
            _items.Add(Catalog.Enum_DayOfWeek_Thursday);
            _items.Add(Catalog.Enum_DayOfWeek_Friday);
            _items.Add(Catalog.Enum_DayOfWeek_Saturday);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // Only the language code is compared: en-US to en-GB keeps "en" and reuses the
                // list, while cs-CZ to en-US yields a new collection, and holders of the old one
                // keep the old names.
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
