/*
 * Child window that shows an error text and, when one is given, an exception's message; OK closes
 * it with a true result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class ErrorPopUpDialog : ChildWindow
    {
        public ErrorPopUpDialog(string extMessage, Exception extException)
        {
            InitializeComponent();

            _msg.Text = extMessage;

            // With a null exception, the _exception text stays as set in the XAML.
            if(extException != null)
            _exception.Text = extException.Message;
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
