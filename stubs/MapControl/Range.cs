// Stand-in for the Bing Maps Silverlight control's generic Range (Microsoft.Maps.MapControl,
// assembly Microsoft.Maps.MapControl.Common): a minimum (From) and a maximum (To), e.g. the zoom
// levels a map mode offers. Being in this namespace, `Range<double>` in code that imports
// Microsoft.Maps.MapControl binds here and not to System.Range.
namespace Microsoft.Maps.MapControl
{
    public class Range<TDimension>
    {
        public Range() { }

        public Range(TDimension from, TDimension to)
        {
            From = from;
            To = to;
        }

        public TDimension From { get; set; }
        public TDimension To { get; set; }

        public override string ToString() { return From + ".." + To; }
    }
}
