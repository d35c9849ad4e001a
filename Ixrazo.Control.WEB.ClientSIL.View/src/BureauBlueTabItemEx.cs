using System.Windows.Controls;

namespace Ixrazo.Utils.Silverlight.NoPartiallyTrustedCallers.Controls
{
    /// <summary>
    /// The themed tab item that the views' XAML names; it behaves as a plain TabItem.
    /// </summary>
    public class BureauBlueTabItemEx : TabItem
    {
    }
}
