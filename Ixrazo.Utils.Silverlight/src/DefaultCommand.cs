/*
 * Runs a command when Enter is pressed in an element, after first moving focus to a chosen
 * control. The two attached properties, Command and Control, are copied per element into a shared
 * weak table, and setting either one for the first time subscribes the element's KeyDown and
 * creates its entry. The key handler reads that entry and queues the work on the control's
 * dispatcher in two steps: focus first, then execution.
 */
namespace Ixrazo.Utils.Silverlight
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public class DefaultCommand
    {
        /// <summary>
        /// Changes are copied into the element's container, and the key handler reads the
        /// container, not the property value.
        /// </summary>
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.RegisterAttached(
                                                "Command",
                                                typeof (ICommand),
                                                typeof (DefaultCommand),
                                                new PropertyMetadata(null, OnCommandPropertyChanged));

        /// <summary>
        /// Names the control that receives focus before the command runs; it must be set whenever
        /// the command can execute, or pressing Enter throws.
        /// </summary>
        public static readonly DependencyProperty ControlProperty =
            DependencyProperty.RegisterAttached(
                                                "Control",
                                                typeof (Control),
                                                typeof (DefaultCommand),
                                                new PropertyMetadata(null, OnControlPropertyChanged));

        /// <summary>
        /// Keyed by element and held weakly, so a discarded element and its commands can be
        /// collected.
        /// </summary>
        private static ConditionalWeakTable<object, RegisteredCommandContainer> registeredCommands =new ConditionalWeakTable<object, RegisteredCommandContainer>();

         public static ICommand GetCommand(DependencyObject obj)
         {
             return (ICommand) obj.GetValue(CommandProperty);
         }

         public static void SetCommand(DependencyObject obj, ICommand value)
         {
             obj.SetValue(CommandProperty, value);
         }

         private static void OnCommandPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
         {
             // Only UIElements can raise KeyDown, so other objects are ignored and nothing is
             // stored for them.
             var element = obj as UIElement;
             if (element == null)
             {
                 return;
             }

             RegisteredCommandContainer buttonContainer;
             // register element if not exists
             if (registeredCommands.TryGetValue(element, out buttonContainer) == false)
             {
                 // The lookup keeps the element to one KeyDown subscription, however often either
                 // property is set.
                 element.KeyDown += OnKeyDown;
                 buttonContainer = new RegisteredCommandContainer();
                 registeredCommands.Add(element, buttonContainer);
             }

             // A null or non-command value clears the command; the element stays subscribed, but
             // Enter then does nothing.
             buttonContainer.Command = e.NewValue as ICommand;
         }

         public static Control GetControl(DependencyObject obj)
         {
             return (Control) obj.GetValue(ControlProperty);
         }

         public static void SetControl(DependencyObject obj, Control value)
         {
             obj.SetValue(ControlProperty, value);
         }

         private static void OnControlPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
         {
             var element = obj as UIElement;
             if (element == null)
             {
                 return;
             }

             RegisteredCommandContainer buttonContainer;
             // register element if not exists
             if (registeredCommands.TryGetValue(element, out buttonContainer) == false)
             {
                 element.KeyDown += OnKeyDown;
                 buttonContainer = new RegisteredCommandContainer();
                 registeredCommands.Add(element, buttonContainer);
             }

             // This uses the same registration as Command, so the two properties may be set in
             // either order.
             buttonContainer.Control = e.NewValue as Control;
         }

         private static void OnKeyDown(object sender, KeyEventArgs e)
         {
             RegisteredCommandContainer registeredCommandContainer;
             // The command is called with a null parameter for both CanExecute and Execute.
             if (e.Key == Key.Enter && 
                 registeredCommands.TryGetValue(sender, out registeredCommandContainer) &&
                 registeredCommandContainer.Command != null && registeredCommandContainer.Command.CanExecute(null))
             {
                 if (registeredCommandContainer.Control == null)
                 {
                     throw new System.ArgumentNullException("Control property hasn`t been set");
                 }
                 // The work is queued on the dispatcher, so this handler returns before focus
                 // moves.
                 registeredCommandContainer.Control.Dispatcher.BeginInvoke(new System.Action<RegisteredCommandContainer>(InvokeCommand), registeredCommandContainer);
             }
         }

         private static void InvokeCommand(RegisteredCommandContainer extCommandContainer)
         {
             extCommandContainer.Control.Focus();
             // Execution is queued again behind the focus change, so it runs after any work
             // already queued up to that point.
             extCommandContainer.Control.Dispatcher.BeginInvoke(new System.Action(() => {
                extCommandContainer.Command.Execute(null);
             }));
         }

         /// <summary>
         /// Holds one element's pair of settings; the weak table keeps it alive through the element
         /// key.
         /// </summary>
         private class RegisteredCommandContainer
         {
             public ICommand Command { get; set; }
             public Control Control { get; set; }
         }
    }
}
