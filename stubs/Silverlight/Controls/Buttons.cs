// Stand-in for Silverlight's buttons (System.Windows.Controls.Primitives.ButtonBase, ToggleButton;
// System.Windows.Controls.Button, CheckBox). Nothing is drawn: a button with a Command is enabled
// while it can execute; a check box raises Checked, Unchecked or Indeterminate as IsChecked changes.
using System;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : ContentControl
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(ButtonBase), new PropertyMetadata(null, OnCommandChanged));
        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(ButtonBase), new PropertyMetadata(null, OnCommandParameterChanged));

        public ICommand Command { get { return (ICommand)GetValue(CommandProperty); } set { SetValue(CommandProperty, value); } }
        public object CommandParameter { get { return GetValue(CommandParameterProperty); } set { SetValue(CommandParameterProperty, value); } }

        /// <summary>
        /// Nothing in this stub raises Click or executes Command. In Silverlight, a click raises
        /// Click and then runs Command with CommandParameter if it can execute.
        /// </summary>
        public event RoutedEventHandler Click;

        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var b = (ButtonBase)d;
            var old = e.OldValue as ICommand;
            if (old != null) old.CanExecuteChanged -= b.OnCanExecuteChanged;
            var now = e.NewValue as ICommand;
            if (now != null) now.CanExecuteChanged += b.OnCanExecuteChanged;
            b.UpdateCanExecute();
        }

        private static void OnCommandParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ButtonBase)d).UpdateCanExecute();
        }

        private void OnCanExecuteChanged(object sender, EventArgs e) { UpdateCanExecute(); }

        /// <summary>A button with a command is enabled while the command can execute.</summary>
        private void UpdateCanExecute()
        {
            ICommand command = Command;
            if (command != null) IsEnabled = command.CanExecute(CommandParameter);
        }
    }

    public class ToggleButton : ButtonBase
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(ToggleButton), new PropertyMetadata(false, OnIsCheckedChanged));

        public bool? IsChecked { get { return (bool?)GetValue(IsCheckedProperty); } set { SetValue(IsCheckedProperty, value); } }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
        public event RoutedEventHandler Indeterminate;

        protected virtual void OnChecked(RoutedEventArgs e) { if (Checked != null) Checked(this, e); }
        protected virtual void OnUnchecked(RoutedEventArgs e) { if (Unchecked != null) Unchecked(this, e); }
        protected virtual void OnIndeterminate(RoutedEventArgs e) { if (Indeterminate != null) Indeterminate(this, e); }

        private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var t = (ToggleButton)d;
            var now = (bool?)e.NewValue;
            var args = new RoutedEventArgs { OriginalSource = t };
            if (now == true) t.OnChecked(args);
            else if (now == false) t.OnUnchecked(args);
            else t.OnIndeterminate(args);
        }
    }
}

namespace System.Windows.Controls
{
    public class Button : ButtonBase { }

    public class CheckBox : ToggleButton { }
}
