/*
 * Reruns the pushpin's image sizing, scaling and clip whenever the control's rendered size
 * changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace Ixrazo.Utils.SilverlightMap
{
    public partial class MapDevicePushpin : UserControl
    {
        private void pushpinControl_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
			// UpdateClip skips the clip while ActualWidth or ActualHeight is zero, so the clip is
			// built once real sizes exist.
			ImageSizeChanged();
        }
    }
}
