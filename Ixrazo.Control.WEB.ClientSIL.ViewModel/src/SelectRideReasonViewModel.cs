/*
 * Backs a dialog in which the user picks a ride reason from a list or types one as free text. The
 * view edits SelectedReasonDescription. When OK closes the dialog, CloseOk turns that text into a
 * RidesBookRideReason, reusing a listed reason whose description matches without regard to case or
 * creating a new one. It stores the result in SelectedReason before the base close logic runs.
 * Setting SelectedReason copies its description back into the text, so the two properties stay in
 * step, and whether OK is allowed is left to the validation base class.
 */
using System;
using System.Linq;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;

using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

using DanielVaughan.Logging;
using System.Windows;
using System.Collections.Generic;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region SelectRideReasonViewModel

    /// <summary>
    /// Represents <see cref="ISelectRideReasonViewModel"/> based on <seealso cref="DialogViewModelBase{ViewT,ViewModelT}"/>
    /// with an <seealso cref="IValidationSupport" /> viewmodel.
    /// </summary>
    /// <threadsafety static="false" instance="false" />
    public class SelectRideReasonViewModel : DialogViewModelBaseWithValidation<ISelectRideReasonView, ISelectRideReasonViewModel>,
        ISelectRideReasonViewModel
    {
        ILog log;
        object syncObj = new object();

        public SelectRideReasonViewModel(ISelectRideReasonView extView,
            IUIDispatcher extDispatcher,
            IUserInactivityDetector extInactivityDetector,
            IUserInactivityConfigurationProvider extUserInactivityConfig,
            IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
            ILog extLog)
            : base(extView,
            extDispatcher,
            extInactivityDetector,
            extUserInactivityConfig,
            extUserInactivityTOProcessor)
        {
            if (extLog == null) { throw new ArgumentNullException("extLog"); }

            log = extLog;
        }

        private IEnumerable<RidesBookRideReason> _availableReasons;
        /// <summary>
        /// Gets or sets available ride reasons
        /// </summary>
        /// <value>If not set IEnumerable will be with 0 items</value>
        public IEnumerable<RidesBookRideReason> AvailableReasons
        {
            get
            {
                // Reads as an empty array until a list is assigned, so the lookup in CloseOk never
                // runs on null.
                if (_availableReasons == null) { _availableReasons = new RidesBookRideReason[0]; }

                return _availableReasons;
            }
            set
            {
                // Compares references: assigning the same collection is silent, while assigning
                // null over a non-null list stores a new empty array and notifies.
                if (value != _availableReasons)
                {
                    if (value != null) { _availableReasons = value; }
                    else
                    {
                        _availableReasons = new RidesBookRideReason[0];
                    }

                    CallPropertyChanged("AvailableReasons");
                }
            }
        }

        private RidesBookRideReason _selectedReason;
        /// <summary>
        /// Gets selected ride reason
        /// </summary>
        public RidesBookRideReason SelectedReason
        {
            get
            {
                return _selectedReason;
            }
            set
            {
                // Raises no PropertyChanged of its own; the change shows through
                // SelectedReasonDescription, which is overwritten here: a reason described as
                // Airport sets the text to Airport, and null sets it to empty.
                _selectedReason = value;

                if (_selectedReason != null)
                    SelectedReasonDescription = _selectedReason.ReasonDescription;
                else
                    SelectedReasonDescription = string.Empty;
            }
        }

        private string _selectedReasonDescription;
        /// <summary>
        /// Gets or sets selected ride reason value
        /// </summary>
        public virtual string SelectedReasonDescription
        {
            get
            {
                if (_selectedReasonDescription == null) { _selectedReasonDescription = string.Empty; }

                return _selectedReasonDescription;
            }
            set
            {
                if (value != _selectedReasonDescription)
                {
                    // Null is stored as an empty string, so the getter never returns null and
                    // CloseOk can read Length without a check.
                    if (value != null) { _selectedReasonDescription = value; }
                    else
                    {
                        _selectedReasonDescription = string.Empty;
                    }

                    CallPropertyChanged("SelectedReasonDescription");
                }
            }
        }

        /// <summary>
        /// Used to check if <see cref="CloseCancelCommand"/> can be executed
        /// </summary>
        /// <param name="extParam"></param>
        /// <returns>True if event can be executed false otherwise</returns>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        /// <summary>
        /// Used to check if <see cref="CloseOkCommand"/> can be executed
        /// </summary>
        /// <param name="extParam"></param>
        /// <returns>True if event can be executed false otherwise</returns>
        protected override bool CanCloseOk(object extParam)
        {
            // Only the base class validation check decides; this class adds no condition of its
            // own.
            if (!base.CanCloseOk(extParam)) { return false; }

            return true;
        }

        protected override void CloseOk(object extParam)
        {
            // Empty text means no reason was chosen, so SelectedReason becomes null.
            if (SelectedReasonDescription.Length > 0)
            {
                // Matches without regard to case by upper-casing both sides, and the first match
                // wins: typing airport when Airport is listed selects that listed item.
                var rr = AvailableReasons.Where(r => r.ReasonDescription.ToUpper() == SelectedReasonDescription.ToUpper())
                                         .FirstOrDefault();

                if (rr == null)
                {
                    // Text that matches no listed reason becomes a new reason with only its
                    // description set.
                    rr = new RidesBookRideReason();
                    rr.ReasonDescription = SelectedReasonDescription;
                }

                // Assigning SelectedReason rewrites SelectedReasonDescription from the chosen
                // reason, so in the example above the text becomes Airport.
                SelectedReason = rr;
            }
            else
            {
                SelectedReason = null;
            }

            // Runs last, so SelectedReason is already set when the base close handling runs.
            base.CloseOk(extParam);
        }

        #region ISelectRideReasonViewModel Members

        /// <summary>
        /// Forwards to the base commands and event, so callers that hold the interface reach the
        /// same objects as the base class.
        /// </summary>
        RelayCommand IDialogViewModel<ISelectRideReasonView, ISelectRideReasonViewModel>.CloseOkCommand
        {
            get { return base.CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<ISelectRideReasonView, ISelectRideReasonViewModel>.CloseCancelCommand
        {
            get { return base.CloseCancelCommand; }
        }

        event Action<ISelectRideReasonViewModel, MessageBoxResult>
            IDialogViewModel<ISelectRideReasonView, ISelectRideReasonViewModel>.OnViewClosed
        {
            add { base.OnViewClosed += value; }
            remove { base.OnViewClosed -= value; }
        }

        #endregion
    }

    #endregion
}
