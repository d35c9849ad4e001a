/*
 * Rides book view exposing its tabs and engine-counter sub-tabs as objects, a settable height for
 * the rides histograms pane, and scrolling to the selected ride.
 */
using Ixrazo.Utils.Silverlight.Interface;
using System.Windows;

namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface IRidesBookView : ISilverlightView
    {
        object RidesTab { get; }
        object DaysTab { get; }
        object MonthsTab { get; }

        object EngineCountersTab { get; }
        object EngineCounter2SubTab { get; }
        object EngineCounter3SubTab { get; }
        object EngineCounter4SubTab { get; }
        object EngineCounter5SubTab { get; }
        object EngineCounter6SubTab { get; }

        object MapTab { get; }
        object RidesThroughStateTab { get; }

        /// <summary>
        /// A GridLength, so the pane height can be star-sized or auto as well as a pixel value.
        /// </summary>
        GridLength RidesHistogramsPaneHeight { get; set; }

        void ScrollToSelectedRide();
    }
}
