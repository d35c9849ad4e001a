using System;
using System.Windows;
using System.Windows.Input;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Utils.SysSIL.Portable;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// user inactivity detecion. Could be used for all UserControls, which are integrated in a parent/main View which implements 'ISilverlightView'
    /// Report mouse and key events to the parent/main View
    /// Doesn`t share the state! Each view, which contains user control inheriting this class creates his own instance
    /// </summary>
    public class UserInactivityDetector : IUserInactivityDetector, IDisposable
    {
        /// <summary>
        /// Each delegate is created once and reused, so Stop removes the very instances that Start
        /// added.
        /// </summary>
        private Delegate detectUserActivityMouseLButtonDownReference = null, detectUserActivityMouseWheelReference = null, detectUserActivityKeyDownReference = null;
        private MouseEventHandler detectUserActivityMouseMoveReference = null;
        /// <summary>
        /// Shared by all registered views: input on any of them restarts the idle clock. It stays
        /// null until the first Start.
        /// </summary>
        private Stopwatch timeoutMeasure = null;
        private WorkerThread timeoutCheckThread = null;
        // holds the current count of the requests from all inheriting classes to start the inactivity detection. If this
        // counter becomes <= 0 the inactivity detection will be stopped
        private Int32 inactivityDetectionRequestsCount = 0;
        private object syncObj = new object();

        private IUIDispatcher dispatcher;
        private IUserInactivityConfigurationProvider configProvider;
        private IUserInactivityTimeoutProcessor userInactivityTimeoutProcessor;


        private Boolean alreadyDisposed = false;

        /// <summary>
        /// Any click, wheel, key or move restarts the idle clock from zero.
        /// </summary>
        private void DetectUserActivityMouseLButtonDown(object sender, MouseButtonEventArgs e)
        {
            timeoutMeasure.Reset();
            timeoutMeasure.Start();
        }

        private void DetectUserActivityMouseWheel(object sender, MouseWheelEventArgs e)
        {
            timeoutMeasure.Reset();
            timeoutMeasure.Start();
        }

        private void DetectUserActivityKeyDown(object sender, KeyEventArgs e)
        {
            timeoutMeasure.Reset();
            timeoutMeasure.Start();
        }

        private void DetectUserActivityMouseMove(object sender, MouseEventArgs e)
        {
            timeoutMeasure.Reset();
            timeoutMeasure.Start();
        }

        /// <summary>
        /// Runs on the worker thread, not the UI thread. The timeout callback is queued to the UI
        /// dispatcher. Restarting the clock after firing means one callback per timeout period.
        /// With a 300 s timeout it fires at about 300 s idle, and again near 600 s if still idle.
        /// Every exception, including one from the config provider, ends this check silently.
        /// </summary>
        private void CheckInactivityTimeout()
        {
            // check here if the count of the requests > 0. This piece of code could be called only from inside of a try ... catch block,
            // that's while the "user inactivity timeout" may run out with the exception, which is cached only inside the try ... catch block
            try
            {
                lock (syncObj)
                {
                    if (inactivityDetectionRequestsCount > 0 && timeoutMeasure.Elapsed.TotalSeconds > configProvider.UserInactivityTimeoutS)
                    {
                        // call on the UI Dispatcher
                        dispatcher.BeginInvoke(userInactivityTimeoutProcessor.UserInactivityTimeoutPassed);
                        timeoutMeasure.Reset();
                        timeoutMeasure.Start();
                    }
                }
            }
            catch
            {
            }
        }

        /// <param name="extDispatcher">could be saved as local field due to the fact that it may be deep "lifetime": the instance of the 'UIDispatcher' is bound to this very application instance only and it could be only one per application</param>
        /// <param name="extConfigProvider">could be saved as local field due to the fact that it may be deep "lifetime"</param>
        /// <param name="extUserInactivityTimeoutProcessor">could be saved as local field due to the fact that it may be deep "lifetime"</param>
        public UserInactivityDetector(IUIDispatcher extDispatcher, IUserInactivityConfigurationProvider extConfigProvider, IUserInactivityTimeoutProcessor extUserInactivityTimeoutProcessor)
        {
            // All three collaborators are required and held for the detector's whole lifetime.
            if (extDispatcher == null)
                throw new ArgumentNullException("extDispatcher");

            if (extConfigProvider == null)
                throw new ArgumentNullException("extConfigProvider");

            if (extUserInactivityTimeoutProcessor == null)
                throw new ArgumentNullException("extUserInactiveCallback");

            dispatcher = extDispatcher;
            configProvider = extConfigProvider;
            userInactivityTimeoutProcessor = extUserInactivityTimeoutProcessor;
        }

        ~UserInactivityDetector()
        {
            Dispose(false);
        }

        /// <summary>
        /// starts the user activity detection for the requested parent/main View extView
        /// </summary>
        /// <param name="extView"></param>
        public void StartInactivityDetection(ISilverlightView extView)
        {
            lock (syncObj)
            {
                if (extView == null)
                    throw new ArgumentNullException("extView"); // The requesting control must be a descendant of a SilverlightView. That should be the case

                // Every Start replaces the stopwatch, so a view starting detection also resets the
                // idle clock for all views.
                timeoutMeasure = Stopwatch.StartNew();
                inactivityDetectionRequestsCount++;

                // Only the first Start creates the handlers and the checker. Later Starts reuse
                // them and just register on another view.
                if (detectUserActivityMouseLButtonDownReference == null)
                {
                    detectUserActivityMouseLButtonDownReference = new MouseButtonEventHandler(DetectUserActivityMouseLButtonDown);
                    detectUserActivityMouseWheelReference = new MouseWheelEventHandler(DetectUserActivityMouseWheel);
                    detectUserActivityKeyDownReference = new KeyEventHandler(DetectUserActivityKeyDown);
                    detectUserActivityMouseMoveReference = new MouseEventHandler(DetectUserActivityMouseMove);
                    timeoutCheckThread = new WorkerThread(1000, CheckInactivityTimeout, true);
                }

                // handledEventsToo is true, so clicks and keys already handled by child controls
                // such as buttons or text boxes still count as activity.
                extView.AddHandler(UIElement.MouseLeftButtonDownEvent, detectUserActivityMouseLButtonDownReference, true);
                extView.AddHandler(UIElement.MouseWheelEvent, detectUserActivityMouseWheelReference, true);
                extView.AddHandler(UIElement.KeyDownEvent, detectUserActivityKeyDownReference, true);
                extView.MouseMove += detectUserActivityMouseMoveReference;
            }
        }

        /// <summary>
        /// stops the user activity detection for the parent/Main View extView.
        /// The stop means that the user activity detecion event handlers will be removed.
        /// !!Only the event handlers will be removed, there is no actual stop of the check thread!! The first call of check will return faster due to the fact that
        /// 'inactivityDetectionRequestsCount <= 0' can be satisfied.
        /// </summary>
        /// <param name="extView">the parent/main View which implements ISilverlightView </param>
        public void StopInactivityDetection(ISilverlightView extView)
        {
            lock (syncObj)
            {
                // Decrements even for a view that was never started. Detection stays off while the
                // count is at or below zero. The same view passed to Start must be passed here to
                // detach its handlers.
                inactivityDetectionRequestsCount--;

                if (detectUserActivityMouseLButtonDownReference != null)
                {
                    extView.RemoveHandler(UIElement.MouseLeftButtonDownEvent, detectUserActivityMouseLButtonDownReference);
                    extView.RemoveHandler(UIElement.MouseWheelEvent, detectUserActivityMouseWheelReference);
                    extView.RemoveHandler(UIElement.KeyDownEvent, detectUserActivityKeyDownReference);
                    extView.MouseMove -= detectUserActivityMouseMoveReference;
                }
            }
        }

        /// <summary>
        /// Runs at most once. It stops only the checker; handlers stay on any views not stopped.
        /// Errors from disposing the worker are ignored.
        /// </summary>
        private void Dispose(Boolean extDisposing)
        {
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                if (timeoutCheckThread != null)
                {
                    try
                    {
                        timeoutCheckThread.Dispose();
                    }
                    catch{}

                    timeoutCheckThread = null;
                }
            }
        }

        #region Члены IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
