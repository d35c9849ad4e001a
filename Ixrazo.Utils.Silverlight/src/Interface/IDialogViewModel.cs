using System;
using System.Windows;

namespace Ixrazo.Utils.Silverlight.Interface
{
    /// <summary>
    /// represents the pattern of ViewModels in Dialog MVVM architecture. The main principle of the pattern is that all interaction
    /// with the View should take place only through ViewModel.
    /// </summary>
    public interface IDialogViewModel<ViewType, ViewModelType> : IViewModel<ViewType>
        where ViewType : ISilverlightChildWindowView
        where ViewModelType : IViewModel<ViewType>
    {

        /// <summary>
        /// calls from ViewModel in the case, when the view with the given object instance was closed. For the ObjectViewModel as e.g. the widget in
        /// widget dialogs this comes as a result of user save or cancel
        /// </summary>
        event Action<ViewModelType, MessageBoxResult> OnViewClosed;

        /// <summary>
        /// Typed as RelayCommand rather than ICommand, so callers can read members such as
        /// BeforeExecuteQuestion. OnViewClosed hands back the concrete ViewModelType without a
        /// cast.
        /// </summary>
        RelayCommand  CloseOkCommand { get; }
        RelayCommand  CloseCancelCommand { get; }
    }
}
