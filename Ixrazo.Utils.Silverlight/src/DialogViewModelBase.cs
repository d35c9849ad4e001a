using System;
using System.Windows;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Base of the dialog view models. The caller shows the view (View.Show()); CloseOkCommand and
    /// CloseCancelCommand close it with the result OK or Cancel when CanCloseOk / CanCloseCancel
    /// allow it; when the view is closed, by these commands or by the window itself (then the
    /// result is Cancel), viewClosedCallback raises OnViewClosed with this view model and the
    /// result.
    /// </summary>
    /// <typeparam name="TView">the dialog window's view interface</typeparam>
    /// <typeparam name="TViewModel">the view model interface handed to OnViewClosed</typeparam>
    public class DialogViewModelBase<TView, TViewModel> : ViewModelBase<TView>, IDialogViewModel<TView, TViewModel>
        where TView : ISilverlightChildWindowView
        where TViewModel : IViewModel<TView>
    {
        protected object syncObj = new object();

        /// <summary>
        /// The result reported by OnViewClosed: set to OK by CloseOk, to Cancel by CloseCancel;
        /// derived classes may set others (e.g. Yes) before closing the view. Back to Cancel after
        /// each report, so a view closed by its own close button reports Cancel.
        /// </summary>
        protected MessageBoxResult dialogResult = MessageBoxResult.Cancel;

        private RelayCommand _closeOkCommand;
        private RelayCommand _closeCancelCommand;

        /// <summary>
        /// The view holds only the weak wrapper; this field keeps the delegate alive as long as the
        /// view model lives.
        /// </summary>
        private readonly EventHandler<EventArgs> viewClosedCallbackReference;
        private readonly WeakReferenceEventHandler<EventArgs> viewClosedCallbackWeakEventHandler;
        private Boolean alreadyDisposed = false;

        public DialogViewModelBase(TView extView,
                                   IUIDispatcher extUIDispatcher,
                                   IUserInactivityDetector extInactivityDetector,
                                   IUserInactivityConfigurationProvider extUserInactivityConfig,
                                   IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            viewClosedCallbackReference = new EventHandler<EventArgs>(viewClosedCallback);
            viewClosedCallbackWeakEventHandler = new WeakReferenceEventHandler<EventArgs>(viewClosedCallbackReference);
            View.Closed += viewClosedCallbackWeakEventHandler.EventHandler;
        }

        /// <summary>
        /// Raised when the view was closed, with this view model and the dialog result.
        /// </summary>
        public event Action<TViewModel, MessageBoxResult> OnViewClosed;

        public RelayCommand CloseOkCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_closeOkCommand == null)
                        _closeOkCommand = new RelayCommand(CloseOk, CanCloseOk);

                    return _closeOkCommand;
                }
            }
        }

        public RelayCommand CloseCancelCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_closeCancelCommand == null)
                        _closeCancelCommand = new RelayCommand(CloseCancel, CanCloseCancel);

                    return _closeCancelCommand;
                }
            }
        }

        protected virtual bool CanCloseOk(object extParam)
        {
            return true;
        }

        protected virtual bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// Checks CanCloseOk again (a command can be executed without asking CanExecute), sets
        /// the result OK and closes the view; the view's Closed event then reports it.
        /// </summary>
        protected virtual void CloseOk(object extParam)
        {
            if (CanCloseOk(extParam))
            {
                dialogResult = MessageBoxResult.OK;
                View.Close();
            }
        }

        protected virtual void CloseCancel(object extParam)
        {
            if (CanCloseCancel(extParam))
            {
                dialogResult = MessageBoxResult.Cancel;
                View.Close();
            }
        }

        /// <summary>
        /// Called by the view's Closed event. Derived classes that take over the entered values
        /// on OK do it here and call the base last, so OnViewClosed handlers see the result.
        /// </summary>
        protected virtual void viewClosedCallback(object sender, EventArgs e)
        {
            MessageBoxResult result = dialogResult;
            dialogResult = MessageBoxResult.Cancel;

            Action<TViewModel, MessageBoxResult> handler = OnViewClosed;
            if (handler != null)
                handler((TViewModel)(object)this, result);
        }

        protected override void OnDispose(Boolean extDisposing)
        {
            base.OnDispose(extDisposing);

            if (!alreadyDisposed)
            {
                alreadyDisposed = true;
                View.Closed -= viewClosedCallbackWeakEventHandler.EventHandler;
            }
        }
    }
}
