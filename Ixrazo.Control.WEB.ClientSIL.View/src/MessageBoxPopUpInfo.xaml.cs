/*
 * An information dialog that shows a message and can run a callback when it closes. OK and Cancel
 * set DialogResult to true or false, which closes the window. The closed handler then calls the
 * callback whichever button was used, so the callback cannot tell the two apart.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MessageBoxPopUpInfo : ChildWindow
    {
        /// <summary>
        /// Null when the one-argument constructor is used; the closed handler checks for that
        /// before calling it.
        /// </summary>
        Action onMessageBoxClosed;
        RelayCommand _okCommand;
        RelayCommand _cancelCommand; 

        private void ChildWindow_Closed(object sender, EventArgs e)
        {
            if (onMessageBoxClosed != null) 
                onMessageBoxClosed();
        }

        private void OkCommandExecute(object extParam)
        {
            DialogResult = true;                   
        }

        private void CancelCommandExecute(object extParam)
        {
            DialogResult = false;                   
        }

        public MessageBoxPopUpInfo(string extMessage)
        {
            InitializeComponent();
            _msg.Text = extMessage;
            this.DataContext = this;
        }

        public MessageBoxPopUpInfo(string extMessage, Action extOnMessageBoxClosed)
            : this(extMessage)
        {
            // The chained constructor runs first, so the message and DataContext are set before
            // the callback is stored.
            onMessageBoxClosed = extOnMessageBoxClosed;
        }


        public RelayCommand OkCommand
        {
            get
            {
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
