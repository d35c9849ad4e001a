/*
 * A user control whose constructor only builds the content declared in its XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Ixrazo.Control.WEB.ClientSIL
{
    public partial class AppPage : UserControl
    {
        #region Constructor Methods
        public AppPage()
        {
            // Named elements from the markup are unset until this call runs.
            InitializeComponent();
        }
        #endregion
    }
}
