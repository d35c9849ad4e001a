using System;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// Dialog view model base whose view reports the binding validation errors of its inputs into
    /// ValidationErrors (ValidationScope.Errors bound to it); OK cannot close the dialog while
    /// any error is listed.
    /// </summary>
    public class DialogViewModelBaseWithValidation<TView, TViewModel> : DialogViewModelBase<TView, TViewModel>
        where TView : ISilverlightChildWindowView
        where TViewModel : IViewModel<TView>
    {
        private ObservableCollection<ValidationError> _validationErrors;

        public DialogViewModelBaseWithValidation(TView extView,
                                                 IUIDispatcher extUIDispatcher,
                                                 IUserInactivityDetector extInactivityDetector,
                                                 IUserInactivityConfigurationProvider extUserInactivityConfig,
                                                 IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
        }

        /// <summary>
        /// The validation errors of the view's inputs; created on first read, never null.
        /// </summary>
        public ObservableCollection<ValidationError> ValidationErrors
        {
            get
            {
                lock (syncObj)
                {
                    if (_validationErrors == null)
                        _validationErrors = new ObservableCollection<ValidationError>();

                    return _validationErrors;
                }
            }
        }

        /// <summary>
        /// OK is allowed only without validation errors. Derived classes add their own conditions
        /// and ask the base first.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            if (ValidationErrors.Count > 0)
                return false;

            return base.CanCloseOk(extParam);
        }
    }
}
