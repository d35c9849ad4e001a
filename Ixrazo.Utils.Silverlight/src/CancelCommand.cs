/*
 * Binds the Escape key on any UIElement to a command, moving focus to a chosen control before the
 * command runs. Setting either attached property creates the element's entry in a shared weak
 * table and hooks KeyDown; the two change callbacks then fill in Command or Control on that entry.
 * On Escape, the key handler finds the sender's entry, checks CanExecute, and posts InvokeCommand
 * through the Control's dispatcher. InvokeCommand focuses the control and then posts Execute.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Attached properties that run Command when Escape is pressed on the element; focus first
    /// moves to Control.
    /// </summary>
    public class CancelCommand
    {
        #region Private Members

        /// <summary>
        /// Per-element state read by the key handler. Either property may be set first, so one
        /// member stays null until the other assignment arrives.
        /// </summary>
        private class RegisteredCommandContainer
        {
            public ICommand Command { get; set; }
            public Control Control { get; set; }
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Static and keyed by element, held weakly, so a discarded element can be collected.
        /// </summary>
        private static ConditionalWeakTable<object, RegisteredCommandContainer> registeredCommands = new ConditionalWeakTable<object, RegisteredCommandContainer>();

        #endregion

        #region Attached Properties Registration

        #region Command

        /// <summary>
        /// Its change callback stores the new value in the element's entry. Clearing it to null
        /// turns Escape handling off, because the key handler checks for a null Command, but the
        /// KeyDown handler stays attached.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
                "Command",
                typeof(ICommand),
                typeof(CancelCommand),
                    new PropertyMetadata(
                        (ICommand)null,
                        OnCommandPropertyChanged
                        )
                );

        public static ICommand GetCommand(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(CommandProperty);
        }

        public static void SetCommand(DependencyObject obj, ICommand value)
        {
            obj.SetValue(CommandProperty, value);
        }

        
        private static void OnCommandPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            // Only UIElements raise KeyDown, so on any other DependencyObject the value is stored
            // but has no effect.
            var element = obj as UIElement;
            if (element == null)
                return;

            RegisteredCommandContainer container;
            // The KeyDown handler is attached only once per element, when its entry is first
            // created by either the Command or the Control assignment.
            if (!registeredCommands.TryGetValue(element, out container))
            {
                element.KeyDown += new KeyEventHandler(OnKeyDown);
                container = new RegisteredCommandContainer();
                registeredCommands.Add(element, container);
            }

            // NewValue is null when the property is cleared, and the as-cast leaves the member
            // null.
            container.Command = e.NewValue as ICommand;
        }


        #endregion

        #region Control

        /// <summary>
        /// The element that receives focus before the command runs; its Dispatcher also schedules
        /// both deferred steps.
        /// </summary>
        public static readonly DependencyProperty ControlProperty =
            DependencyProperty.RegisterAttached(
                "Control",
                typeof(Control),
                typeof(CancelCommand),
                new PropertyMetadata(
                    (Control)null,
                    OnControlPropertyChanged
                    )
            );

        public static Control GetControl(DependencyObject obj)
        {
            return (Control)obj.GetValue(ControlProperty);
        }

        public static void SetControl(DependencyObject obj, Control value)
        {
            obj.SetValue(ControlProperty, value);
        }

        private static void OnControlPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            var element = obj as UIElement;
            if (element == null)
                return;

            RegisteredCommandContainer container;
            // Same lookup-or-create step as the Command callback, so the order in which the two
            // properties are set does not matter.
            if (!registeredCommands.TryGetValue(element, out container))
            {
                element.KeyDown += new KeyEventHandler(OnKeyDown);
                container = new RegisteredCommandContainer();
                registeredCommands.Add(element, container);
            }

            container.Control = e.NewValue as Control;
        }


        #endregion
        #endregion

        #region Event Handlers

        private static void OnKeyDown(object sender, KeyEventArgs e)
        {
            RegisteredCommandContainer registeredCommandContainer;
            // The sender is the element the handler was attached to, which is the table key. The
            // checks short-circuit: a non-Escape key, an unregistered sender, a null Command or a
            // false CanExecute(null) all return without acting.
            if (e.Key == Key.Escape && registeredCommands.TryGetValue(sender, out registeredCommandContainer) &&
                registeredCommandContainer.Command != null && registeredCommandContainer.Command.CanExecute(null))
            {
                // Command without Control is a setup error and surfaces as a throw inside the key
                // handler.
                if (registeredCommandContainer.Control == null)
                {
                    throw new ArgumentNullException("Control property hasn`t been set");
                }

                // Posting defers focus and execution until after the current key event has
                // finished rather than running them inside it.
                registeredCommandContainer.Control.Dispatcher.BeginInvoke(new Action<RegisteredCommandContainer>(InvokeCommand),
                                                                      registeredCommandContainer);
            }
        }

        #endregion

        #region Private methods
        /// <summary>
        /// Focus moves to Control first, and Execute is posted again so it runs after the focus
        /// change is processed.
        /// </summary>
        private static void InvokeCommand(RegisteredCommandContainer extCommandContainer)
        {
            extCommandContainer.Control.Focus();
            // The lambda reads Command from the container when it runs, so a Command reassigned
            // between the two posts is the one executed.
            extCommandContainer.Control.Dispatcher.BeginInvoke(new Action(() => extCommandContainer.Command.Execute(null)));
        }
        #endregion
    }
}
