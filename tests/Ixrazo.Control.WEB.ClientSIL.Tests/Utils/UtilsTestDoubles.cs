/*
 * Test doubles for the Silverlight utility tests: a dispatcher that queues work until the test
 * drains it, settings that count logouts, a detector that records the views it is asked to watch,
 * bare page and dialog views, and a dialog view model whose OK also needs a name. The dispatcher
 * and the settings are shared with the detector and view-model tests. Queued callbacks therefore
 * run only when a test calls RunPending, and every logout shows up as a count the test can assert.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Threading;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.Tests.Utils
{
    /// <summary>A UI dispatcher of the test's own: work is queued and runs when the test calls RunPending, on its thread.</summary>
    internal sealed class QueueUIDispatcher : IUIDispatcher
    {
        /// <summary>
        /// Captured when the dispatcher is constructed, so the thread that creates it is the one
        /// CheckAccess treats as the UI thread.
        /// </summary>
        private readonly Thread uiThread = Thread.CurrentThread;
        private readonly Queue<Action> queue = new Queue<Action>();

        /// <summary>
        /// Hands back no DispatcherOperation, so callers get null. The lock lets timer or worker
        /// threads enqueue while the test thread drains the queue.
        /// </summary>
        public DispatcherOperation BeginInvoke(Action a) { lock (queue) queue.Enqueue(a); return null; }
        public DispatcherOperation BeginInvoke(Delegate d, params object[] args) { return BeginInvoke(() => d.DynamicInvoke(args)); }
        public bool CheckAccess() { return Thread.CurrentThread == uiThread; }

        public void RunPending()
        {
            while (true)
            {
                Action a;
                // The lock is held only long enough to take one item and is released before the
                // action runs. Work that the action queues is then picked up in the same drain,
                // and the drain stops only when the queue is found empty.
                lock (queue) { if (queue.Count == 0) return; a = queue.Dequeue(); }
                a();
            }
        }
    }

    /// <summary>The inactivity settings and the logout that the client's services give the detector.</summary>
    internal sealed class InactivitySettings : IUserInactivityConfigurationProvider, IUserInactivityTimeoutProcessor
    {
        public bool DetectuserInactivity { get; set; }
        public int UserInactivityTimeoutS { get; set; }
        /// <summary>
        /// A public field so that Interlocked can increment it from whichever thread reports the
        /// timeout.
        /// </summary>
        public int Logouts;
        public void UserInactivityTimeoutPassed() { Interlocked.Increment(ref Logouts); }
    }

    /// <summary>Records the views whose inactivity detection runs.</summary>
    internal sealed class RecordingDetector : IUserInactivityDetector
    {
        public readonly List<ISilverlightView> Watched = new List<ISilverlightView>();
        public void StartInactivityDetection(ISilverlightView extView) { Watched.Add(extView); }
        public void StopInactivityDetection(ISilverlightView extView) { Watched.Remove(extView); }
    }

    internal class TestPageView : UserControl, ISilverlightView { }

    internal class TestDialogView : ChildWindow, ISilverlightChildWindowView { }

    /// <summary>A dialog like the card or route editors: OK also needs a non-empty name.</summary>
    internal sealed class NameDialogViewModel : DialogViewModelBaseWithValidation<TestDialogView, NameDialogViewModel>
    {
        public NameDialogViewModel(TestDialogView extView, IUIDispatcher extDispatcher, IUserInactivityDetector extDetector, InactivitySettings extSettings)
            : base(extView, extDispatcher, extDetector, extSettings, extSettings) { }

        public string Name { get; set; }
        public string ConfirmedName { get; private set; }

        protected override bool CanCloseOk(object extParam)
        {
            // The base rule, which includes the validation errors, is checked first; the name rule
            // can only narrow what it allows.
            if (!base.CanCloseOk(extParam)) return false;
            return !string.IsNullOrEmpty(Name);
        }

        protected override void viewClosedCallback(object sender, EventArgs e)
        {
            // The name is copied before the base close handling runs, and only for OK. A Cancel
            // close therefore leaves ConfirmedName as it was.
            if (dialogResult == System.Windows.MessageBoxResult.OK) ConfirmedName = Name;
            base.viewClosedCallback(sender, e);
        }
    }
}
