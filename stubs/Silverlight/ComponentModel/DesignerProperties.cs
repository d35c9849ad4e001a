// Stand-in for Silverlight's System.ComponentModel.DesignerProperties: the program never runs
// inside a designer here.
using System.Windows;

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        public static bool GetIsInDesignMode(DependencyObject element) { return false; }
    }
}
