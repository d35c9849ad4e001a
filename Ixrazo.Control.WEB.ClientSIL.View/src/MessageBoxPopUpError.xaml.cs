/*
 * A modal error dialog that shows a message and exposes OK and Cancel commands for its XAML to
 * bind. The window is its own DataContext, so those bindings resolve to the command properties
 * here. Each command sets DialogResult, which closes the ChildWindow: true for OK and false for
 * Cancel.
 */
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MessageBoxPopUpError : ChildWindow
    {
        RelayCommand _okCommand;
        RelayCommand _cancelCommand; 

        private void OkCommandExecute(object extParam)
        {
            DialogResult = true;                   
        }

        private void CancelCommandExecute(object extParam)
        {
            DialogResult = false;                   
        }

        public MessageBoxPopUpError(string extMessage)
        {
            InitializeComponent();
            _msg.Text = extMessage;
            this.DataContext = this;
        }


        public RelayCommand OkCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same instance.
                if (_okCommand == null)
                    _okCommand = new RelayCommand(p => this.OkCommandExecute(p));
                return _okCommand;
            }
        }

        public RelayCommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                    _cancelCommand = new RelayCommand(p => this.CancelCommandExecute(p));
                return _cancelCommand;
            }
        }
    }
}
