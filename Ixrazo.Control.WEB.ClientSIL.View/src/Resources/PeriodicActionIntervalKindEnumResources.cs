/*
 * Supplies the daily, weekly and monthly interval labels from Catalog as a list whose entries are
 * read again when the calling thread's language code changes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class PeriodicActionIntervalKindEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            _items.Add(Catalog.Enum_PeriodicActionIntervalKind_DAILY);
            _items.Add(Catalog.Enum_PeriodicActionIntervalKind_WEEKLY);
            _items.Add(Catalog.Enum_PeriodicActionIntervalKind_MONTHLY);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // A rebuild replaces the collection rather than updating it, so a binding still
                // holding the old instance does not see the new labels.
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
