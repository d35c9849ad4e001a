/*
 * Picks how an infobox anchors to a map point so that it extends away from the nearer edges. Both
 * methods classify the point the same way, then turn the result into either a PositionOrigin or a
 * signed offset. Passing both the same arguments keeps origin and offset in agreement.
 */
namespace Ixrazo.Utils.SilverlightMap
{
    using System.Windows;

    using Microsoft.Maps.MapControl;

    public class MapUtils
    {
        /// <summary>
        /// Example: width 800, X count 2, height 600, Y count 2 and point (500, 100) give quadrant
        /// 1, so TopRight.
        /// </summary>
        public static PositionOrigin GetInfoboxPositionOrigin(Point extPosition, double extMapWidth, double extMapHeight, double extXQuadrantsCount, double extYQuadrantsCount)
        {
            int quadrant = 0;

            // A point counts as right only when it is strictly past width divided by the count, so
            // a count of 3 leaves only the first third on the left.
            if (extPosition.X > extMapWidth / extXQuadrantsCount)
            {
                quadrant++;
            }

            // Y adds 2, so bit 0 of the index means right and bit 1 means bottom.
            if (extPosition.Y > extMapHeight / extYQuadrantsCount)
            {
                quadrant += 2;
            }

            // Default to Center in case of processing error
            var retPositionOrigin = PositionOrigin.Center;

            switch(quadrant)
            {
                case 0:
                    retPositionOrigin = PositionOrigin.TopLeft;
                    break;
                case 1:
                    retPositionOrigin = PositionOrigin.TopRight;
                    break;
                case 2:
                    retPositionOrigin = PositionOrigin.BottomLeft;
                    break;
                case 3:
                    retPositionOrigin = PositionOrigin.BottomRight;
                    break;
                default:
                    break;
            }

            return retPositionOrigin;
        }

        public static Point GetInfoboxOffset(Point extPosition, double extMapWidth, double extMapHeight, int offsetXFactor, int offsetYFactor, double extXQuadrantsCount, double extYQuadrantsCount)
        {
            var offset = new Point(0, 0);
            int quadrant = 0;

            if (extPosition.X > extMapWidth / extXQuadrantsCount)
            {
                quadrant++;
            }

            if (extPosition.Y > extMapHeight / extYQuadrantsCount)
            {
                quadrant += 2;
            }

            // The signs push the infobox away from the right or bottom side; the earlier example
            // gives (-offsetXFactor, offsetYFactor).
            switch (quadrant)
            {
                case 0:
                    offset = new Point(offsetXFactor, offsetYFactor);
                    break;
                case 1:
                    offset = new Point(-1 * offsetXFactor, offsetYFactor);
                    break;
                case 2:
                    offset = new Point(offsetXFactor, -1 * offsetYFactor);
                    break;
                case 3:
                    offset = new Point(-1 * offsetXFactor, -1 * offsetYFactor);
                    break;
                default:
                    break;
            }

            return offset;
        }
    }
}
