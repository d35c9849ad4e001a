/*
 * Supplies five export data type labels from Catalog, rebuilt lazily whenever the current thread's
 * two-letter language code differs from the one recorded at build time.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class ExportDataTypeEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            _items.Add(Catalog.Enum_ExportDataType_RIDES);
            _items.Add(Catalog.Enum_ExportDataType_DAYS);
            _items.Add(Catalog.Enum_ExportDataType_MONTHS);
            _items.Add(Catalog.Enum_ExportDataType_ENGINE_COUNTER);
            _items.Add(Catalog.Enum_ExportDataType_RIDES_THROUGH_STATE);

            // Recorded after the entries are added, so a later read under the same language
            // returns this same collection.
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
            // Assigned values are discarded; Items is always derived from Catalog.
            set
            {
            }
        }
    }
}
