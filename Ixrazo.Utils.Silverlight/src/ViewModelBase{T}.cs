using System;
using Ixrazo.Utils.Silverlight.Interface;

namespace Ixrazo.Utils.Silverlight
{
    /// <summary>
    /// ViewModelBase whose view is typed: View returns the view as T.
    /// </summary>
    public class ViewModelBase<T> : ViewModelBase, IViewModel<T>
        where T : ISilverlightView
    {
        public ViewModelBase(T extView,
                             IUIDispatcher extUIDispatcher,
                             IUserInactivityDetector extInactivityDetector,
                             IUserInactivityConfigurationProvider extUserInactivityConfig,
                             IUserInactivityTimeoutProcessor extUserInactivityTOProcessor)
            : base(extView, extUIDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
        }

        /// <summary>
        /// the view which is controlled by this view model
        /// </summary>
        public new T View
        {
            get { return (T)base.View; }
        }
    }
}
