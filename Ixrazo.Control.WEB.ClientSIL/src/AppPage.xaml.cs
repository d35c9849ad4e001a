/*
 * A user control whose content comes from its XAML markup.
 */
using System.Windows.Controls;

namespace Ixrazo.Control.WEB.ClientSIL
{
    public partial class AppPage : UserControl
    {
        public AppPage()
        {
            // Builds the XAML-declared elements, so named fields stay null until then.
            this.InitializeComponent();
        }
    }
}
