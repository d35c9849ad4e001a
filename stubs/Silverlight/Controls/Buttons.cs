// Stand-in for Silverlight's buttons (System.Windows.Controls.Primitives.ButtonBase, ToggleButton;
// System.Windows.Controls.Button, CheckBox). Nothing is drawn: the host or a test "clicks" a
// button with PerformClick(), which raises Click (a check box toggles first) and executes the
// button's Command as a real click does; a button with a Command is enabled while it can execute.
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

        public event RoutedEventHandler Click;

        /// <summary>Host and tests: a user's click. Does nothing on a disabled or hidden button; true if it clicked.</summary>
        public bool PerformClick()
        {
            if (!IsEnabled || Visibility != Visibility.Visible) return false;
            OnClick();
            return true;
        }

        /// <summary>Raises Click, then executes the Command if it can execute (the order of Silverlight).</summary>
        protected virtual void OnClick()
        {
            if (Click != null) Click(this, new RoutedEventArgs { OriginalSource = this });
            ICommand command = Command;
            if (command != null && command.CanExecute(CommandParameter)) command.Execute(CommandParameter);
        }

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
        public bool IsThreeState { get; set; }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
        public event RoutedEventHandler Indeterminate;

        /// <summary>A click toggles first, then raises Click.</summary>
        protected override void OnClick()
        {
            OnToggle();
            base.OnClick();
        }

        protected internal virtual void OnToggle()
        {
            if (IsChecked == true) IsChecked = IsThreeState ? (bool?)null : false;
            else IsChecked = IsChecked.HasValue;
        }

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
