/*
 * Supplies four device permission labels from Catalog as a list that is rebuilt when the calling
 * thread's two-letter language code changes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class DevicePermisionsEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            // Each entry's position is its index in Items, so inserting or reordering shifts every
            // later entry.
            _items.Add(Catalog.Enum_DevicePermission_Device_RidesBook);
            _items.Add(Catalog.Enum_DevicePermission_Device_Monitoring);
            _items.Add(Catalog.Enum_DevicePermission_Device_WebSendPositionRequest);
            _items.Add(Catalog.Enum_DevicePermission_Device_Zones);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // On the first read lastCulture is null, so the list is built then; later reads
                // rebuild only after a language change.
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
