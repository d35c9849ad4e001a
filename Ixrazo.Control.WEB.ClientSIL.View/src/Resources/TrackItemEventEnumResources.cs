/*
 * Supplies six track item event labels from Catalog, NONE at index 0, and rebuilds the list when
 * the calling thread's two-letter language changes.
 */
using System.Collections.ObjectModel;
using System.Threading;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View.Resources
{
    public class TrackItemEventEnumResources : ObjectArray
    {
        string lastCulture;
        ObservableCollection<object> _items;

        void InitItems()
        {
            _items = new ObservableCollection<object>();

            // Indexes follow these lines, from NONE at 0 to
            // RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION at 5; inserting an entry moves every
            // later index.
            _items.Add(Catalog.Enum_TrackItemEvent_NONE);
            _items.Add(Catalog.Enum_TrackItemEvent_RIDE_BEGIN_END);
            _items.Add(Catalog.Enum_TrackItemEvent_RIDE_BEGIN_END_EC_CHANGE);
            _items.Add(Catalog.Enum_TrackItemEvent_EC_CHANGE);
            _items.Add(Catalog.Enum_TrackItemEvent_LONG_STANDING_WITH_IGNITION);
            _items.Add(Catalog.Enum_TrackItemEvent_RIDE_BEGIN_END_LONG_STANDING_WITH_IGNITION);

            lastCulture = Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
        }

        public override ObservableCollection<object> Items
        {
            get
            {
                // The check runs on every read, so a culture switch is picked up on the next
                // access without any notification.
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
