using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Base of the view models: it owns the view, becomes its DataContext, raises PropertyChanged
    /// on the UI thread (NotifyPropertyChangedBase) and, when the configuration asks for it at
    /// construction (a logged-in user who wants it), registers the view with the user inactivity
    /// detector, which logs out after the inactivity timeout.
    /// </summary>
    public class ViewModelBase : NotifyPropertyChangedBase, IGeneralViewModel, IDisposable
    {
        private readonly ISilverlightView view;
        private readonly IUserInactivityDetector inactivityDetector;
        private Boolean inactivityDetectionStarted = false;
        private Boolean alreadyDisposed = false;

        /// <summary>
        /// For the view models' design-mode constructors, which set up no services.
        /// </summary>
        protected ViewModelBase()
            : base(new RuntimeUIDispatcher())
        {
        }

        public ViewModelBase(ISilverlightView extView,
                             IUIDispatcher extUIDispatcher,
                             IUserInactivityDetector extInactivityDetector,
                             IUserInactivityConfigurationProvider extUserInactivityConfig,
                             IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extUIDispatcher)
        {
            if (extView == null)
                throw new ArgumentNullException("extView");

            if (extInactivityDetector == null)
                throw new ArgumentNullException("extInactivityDetector");

            if (extUserInactivityConfig == null)
                throw new ArgumentNullException("extUserInactivityConfig");

            // The logout itself is the detector's (it has its own processor); the view models are
            // given it all the same.
            if (extUserInactivityTOProcessor == null)
                throw new ArgumentNullException("extUserInactivityTOProcessor");

            view = extView;
            inactivityDetector = extInactivityDetector;

            // The view binds to this view model.
            view.DataContext = this;

            // Decided once, here: a view model made before login (the login page) does not watch
            // its view, the ones made after login do when the user's settings say so.
            if (extUserInactivityConfig.DetectuserInactivity)
            {
                inactivityDetector.StartInactivityDetection(view);
                inactivityDetectionStarted = true;
            }
        }

        /// <summary>
        /// the view which is controlled by this view model
        /// </summary>
        public ISilverlightView View
        {
            get { return view; }
        }

        /// <summary>
        /// Tells the bindings that every property may have changed (an empty property name).
        /// </summary>
        protected void CallAllPropertiesChanged()
        {
            CallPropertyChanged(String.Empty);
        }

        /// <summary>
        /// Derived classes release their subscriptions here and call the base first. The base
        /// stops the inactivity detection for the view, once.
        /// </summary>
        protected virtual void OnDispose(Boolean extDisposing)
        {
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;

                if (inactivityDetectionStarted)
                {
                    inactivityDetectionStarted = false;
                    inactivityDetector.StopInactivityDetection(view);
                }
            }
        }

        public void Dispose()
        {
            OnDispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
