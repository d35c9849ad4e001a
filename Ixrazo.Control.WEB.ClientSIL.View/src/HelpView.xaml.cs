/*
 * Help child window using the current thread culture, whose OK and Cancel buttons close it with a
 * true or false dialog result.
 */
using System.Windows;
using System.Windows.Controls;

using Ixrazo.Control.WEB.ClientSIL.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class HelpView : ChildWindow, IHelpView
    {
    #region Constructor

        public HelpView()
        {
            this.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            InitializeComponent();
        }

    #endregion

    #region Events Declarations

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the ChildWindow, and the caller reads the value to tell
            // which button was pressed.
            DialogResult = true;
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

    #endregion
    }
}
