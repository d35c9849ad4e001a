/*
 * Tests of the dialog and view-model bases, run through NameDialogViewModel on a TestDialogView.
 * They cover OK being gated by the model's own rule and by binding validation errors, Cancel and
 * the window's own close both reporting Cancel, inactivity watching tied to the user setting and
 * to Dispose, and the Enter and Escape attached commands. xUnit builds a new instance for each
 * test, so each test gets fresh fields. The constructor hooks OnViewClosed, so every close report
 * is appended to reports in the order it arrives.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight;
using Xunit;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Utils
{
    /// <summary>The dialog flow that every dialog job rests on, and what the view-model base does with its view.</summary>
    public class ViewModelBasesTests
    {
        private readonly TestDialogView view = new TestDialogView();
        private readonly RecordingDetector detector = new RecordingDetector();
        /// <summary>
        /// Detection stays off here, so the dialog model built in the constructor does not register
        /// its view with the detector. The third test relies on starting with an empty Watched
        /// list.
        /// </summary>
        private readonly InactivitySettings settings = new InactivitySettings();
        private readonly List<MessageBoxResult> reports = new List<MessageBoxResult>();
        private readonly NameDialogViewModel vm;

        public ViewModelBasesTests()
        {
            vm = new NameDialogViewModel(view, new QueueUIDispatcher(), detector, settings);
            // Besides recording the result, this also checks that the event passes the model
            // itself as its first argument.
            vm.OnViewClosed += (model, result) => { Assert.Same(vm, model); reports.Add(result); };
        }

        [Fact]
        public void OkClosesTheDialogOnlyWhenItsRulesAndTheValidationAllowIt()
        {
            view.Show();
            Assert.False(vm.CloseOkCommand.CanExecute(null)); // no name yet
            vm.Name = "Truck 7";

            // A binding error reported by the view (ValidationScope.Errors bound to ValidationErrors) blocks OK.
            ValidationScope.SetErrors(view, vm.ValidationErrors);
            // The error arrives through the view's BindingValidationError event, the way a failed
            // binding would report it. With the scope bound, Added is expected to put it into
            // ValidationErrors and Removed to take it out again.
            var error = new ValidationError("not a number", null);
            view.RaiseBindingValidationError(new ValidationErrorEventArgs(ValidationErrorEventAction.Added, error));
            Assert.False(vm.CloseOkCommand.CanExecute(null));
            // Executing the command while CanExecute is false must not close the dialog, so no
            // report is expected yet.
            vm.CloseOkCommand.Execute(null);
            Assert.Empty(reports);

            view.RaiseBindingValidationError(new ValidationErrorEventArgs(ValidationErrorEventAction.Removed, error));
            Assert.Empty(vm.ValidationErrors);
            Assert.True(vm.CloseOkCommand.CanExecute(null));
            vm.CloseOkCommand.Execute(null);

            Assert.Equal(new[] { MessageBoxResult.OK }, reports);
            Assert.Equal("Truck 7", vm.ConfirmedName);
        }

        [Fact]
        public void CancelOrClosingTheWindowReportsCancelAndKeepsNothing()
        {
            vm.Name = "Truck 7";
            view.Show();
            vm.CloseCancelCommand.Execute(null);
            view.Show();
            // This showing is closed by the window itself rather than by a command, and it must
            // still be reported as Cancel.
            view.Close(); // the window's own close button
            // After OK the next showing starts from Cancel again.
            view.Show();
            // The name set at the start is still there, so OK is allowed at this point.
            vm.CloseOkCommand.Execute(null);
            view.Show();
            view.Close();

            // The expected order is: Cancel from the command, Cancel from the window close, OK,
            // and then Cancel again. The last entry shows that a window close after an OK does not
            // repeat the OK.
            Assert.Equal(new[] { MessageBoxResult.Cancel, MessageBoxResult.Cancel, MessageBoxResult.OK, MessageBoxResult.Cancel }, reports);

            // After Dispose the model is expected to stop reporting closes, so the count stays at
            // four.
            vm.Dispose();
            view.Show();
            view.Close();
            Assert.Equal(4, reports.Count);
        }

        [Fact]
        public void TheModelWatchesItsViewForInactivityOnlyWhenTheUserWantsIt()
        {
            Assert.Empty(detector.Watched);

            // Turned on before the page model is created, because the model is expected to decide
            // whether to watch its view while it is being constructed.
            settings.DetectuserInactivity = true;
            var page = new TestPageView();
            var pageVm = new ViewModelBase<TestPageView>(page, new QueueUIDispatcher(), detector, settings, settings);
            Assert.Equal(new object[] { page }, detector.Watched);

            // Dispose is expected to undo the registration made at construction.
            pageVm.Dispose();
            Assert.Empty(detector.Watched);
        }

        [Fact]
        public void EnterAndEscapeRunTheirCommandsAndTheDiscardedBoxIsNotKeptAlive()
        {
            var runs = new List<string>();
            WeakReference box = TypeIntoABoxWithEnterAndEscapeCommands(runs);
            Assert.Equal(new[] { "enter", "escape" }, runs);

            // Collect, wait for finalizers, and collect again, so that objects freed only after
            // finalization are gone too. If the attached commands kept the box reachable, IsAlive
            // would stay true.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(box.IsAlive);
        }

        /// <summary>
        /// NoInlining keeps the box's locals in a frame that has already returned, so nothing on
        /// the test's own stack still references the box when the GC runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference TypeIntoABoxWithEnterAndEscapeCommands(List<string> runs)
        {
            // A fresh main dispatcher is used, so only work queued by this box runs at the
            // RunPending call below.
            var dispatcher = System.Windows.Threading.Dispatcher.ResetMain();
            var box = new TextBox();
            var button = new Button(); // takes the focus, so that the box pushes its binding first
            DefaultCommand.SetCommand(box, new RelayCommand(p => runs.Add("enter")));
            DefaultCommand.SetControl(box, button);
            CancelCommand.SetCommand(box, new RelayCommand(p => runs.Add("escape")));
            CancelCommand.SetControl(box, button);
            box.RaiseKeyDown(new KeyEventArgs(Key.Enter));
            box.RaiseKeyDown(new KeyEventArgs(Key.Escape));
            // The list is checked only after the queue has run, so the expected order holds
            // whether the commands run at once or are queued.
            dispatcher.RunPending();
            return new WeakReference(box);
        }
    }
}
