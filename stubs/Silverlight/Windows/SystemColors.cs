// Stand-in for Silverlight's System.Windows.SystemColors: the system's colours as a default
// Windows desktop has them (nothing is drawn, the values are only passed on to brushes).
using System.Windows.Media;

namespace System.Windows
{
    public static class SystemColors
    {
        public static Color WindowTextColor { get { return Colors.Black; } }
    }
}
