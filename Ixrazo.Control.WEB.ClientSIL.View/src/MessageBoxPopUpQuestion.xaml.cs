/*
 * A yes/no question dialog that reports the chosen answer to a caller-supplied callback when it
 * closes. The answer is kept in modalResult, not in DialogResult. Yes and No, whether from the
 * bound commands or from the Enter and Escape keys, record their answer and then set DialogResult
 * to true. Closing by any other way leaves the default passed to the constructor, so the callback
 * still receives a value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight;

namespace Ixrazo.Control.WEB.ClientSIL.View
{
    public partial class MessageBoxPopUpQuestion : ChildWindow
    {
        Action<MessageBoxResult> onMessageBoxClosed;
        MessageBoxResult modalResult;
        RelayCommand _yesCommand;
        RelayCommand _noCommand; 

        private void ChildWindow_Closed(object sender, EventArgs e)
        {
            // With no callback supplied, closing reports nothing.
            if (onMessageBoxClosed != null)
                onMessageBoxClosed(modalResult);
        }

        private void YesCommandExecute(object extParam)
        {
            modalResult = MessageBoxResult.Yes;
            DialogResult = true;                   
        }

        private void NoCommandExecute(object extParam)
        {
            modalResult = MessageBoxResult.No;
            // DialogResult stays true even for No; the answer travels only in modalResult.
            DialogResult = true;                   
        }

        public MessageBoxPopUpQuestion(string extMessage, MessageBoxResult extDefaultResult, Action<MessageBoxResult> extOnMessageBoxClosed)
        {
            modalResult = extDefaultResult;
            onMessageBoxClosed = extOnMessageBoxClosed;
            InitializeComponent();
            _msg.Text = extMessage;
            this.DataContext = this;
        }


        public RelayCommand YesCommand
        {
            get
            {
                if (_yesCommand == null)
                    _yesCommand = new RelayCommand(p => this.YesCommandExecute(p));
                return _yesCommand;
            }
        }

        public RelayCommand NoCommand
        {
            get
            {
                if (_noCommand == null)
                    _noCommand = new RelayCommand(p => this.NoCommandExecute(p));
                return _noCommand;
            }
        }


        private void ChildWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter maps to Yes and Escape to No; other keys are ignored.
            if (e.Key == Key.Enter)
                YesCommandExecute(null);
            else if (e.Key == Key.Escape)
                NoCommandExecute(null);
        }
    }
}
