/*
 * A context menu for a track item on a map. It stores the item as a dependency property of type
 * MapDeviceTrackItem and implements three menu interfaces. Callers that know the menu only through
 * ITrackItemContextMenu open it, fill its items and bind it through explicit members that forward
 * to the ContextMenu's own state.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Ixrazo.Control.WEB.ClientSIL.View.Intefrace;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.SilverlightMap.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MapViewTrackItemContextMenu : ContextMenu, ITrackItemContextMenuRidesBookMap, ITrackItemContextMenuMonitoringMap, ITrackItemContextMenu
    {
        /// <summary>
        /// Assigned once in the static constructor, so it exists before any instance can read or
        /// write TrackItem.
        /// </summary>
        public static DependencyProperty TrackItemProperty;

        static MapViewTrackItemContextMenu()
        {
            // The default is null, so TrackItem returns null until a value is set. Every change is
            // passed to OnTrackItem_ChangedCallback.
            PropertyMetadata metadata = new PropertyMetadata(null, OnTrackItem_ChangedCallback);

            // Registered under the name "ItemProperty" with MapDeviceTrackItem as the value type,
            // which the TrackItem getter casts back to.
            TrackItemProperty =
                DependencyProperty.Register
                (
                    "ItemProperty",
                    typeof(MapDeviceTrackItem),
                    typeof(MapViewTrackItemContextMenu),
                    metadata
                );
        }

        public MapViewTrackItemContextMenu()
        {
            InitializeComponent();
        }

        static private void OnTrackItem_ChangedCallback(DependencyObject extDependencyObject, DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Reads and writes go through GetValue and SetValue rather than a field, so bindings and
        /// styles on TrackItemProperty see the same value.
        /// </summary>
        public MapDeviceTrackItem TrackItem
        {
            get { return (MapDeviceTrackItem)GetValue(TrackItemProperty); }

            set { SetValue(TrackItemProperty, value); }
        }

        /// <summary>
        /// These explicit members forward straight to the ContextMenu's IsOpen, Items and
        /// DataContext, so the interface and the control always share one state.
        /// </summary>
        bool ITrackItemContextMenu.IsOpen
        {
            get
            {
                return this.IsOpen;
            }
            set
            {
                this.IsOpen = value;
            }
        }

        ItemCollection ITrackItemContextMenu.Items
        {
            get { return this.Items; }
        }

        object ITrackItemContextMenu.DataContext
        {
            get
            {
                return this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
