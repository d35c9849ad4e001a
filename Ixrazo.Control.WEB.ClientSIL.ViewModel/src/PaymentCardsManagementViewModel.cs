/*
 * Lets a dialog list payment cards, add, edit and delete them, and link or unlink a card and the
 * monitored devices. The device list is built once in the constructor; the card list is read from
 * the server now and again after each successful add, delete or update, and after any finished
 * update. Each server call follows one pattern: set IsBusy, subscribe a completion handler, start
 * the async call, then in the handler clear IsBusy, report cancel or error, and unsubscribe in a
 * finally block. Setting SelectedCard recomputes AssignedDevices from Devices. Each command's
 * CanExecute method checks the current user's permission and, except for add, that a card is
 * selected that isn't flagged as deleted.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Autofac;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;
using DanielVaughan.Logging;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;

#endregion

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public class PaymentCardsManagementViewModel : DialogViewModelBase<IPaymentCardsManagementView, IPaymentCardsManagementViewModel>,
                                                    IPaymentCardsManagementViewModel
    {
        #region privates

        private readonly ILog log;
        private readonly IClientViewModelServices clientServices;
        private readonly ISilViewModelGuiServices clientGuiServices;
        /// <summary>
        /// Makes the row brushes for each PaymentCardInfo built from the server's cards.
        /// </summary>
        private readonly IPaymentCardStateBrushFactory paymentCardBrushFactory;
        /// <summary>
        /// Sets each device row's grid background from its configured use state; it is used only in
        /// the constructor.
        /// </summary>
        private readonly IDeviceStateBrushFactory deviceStateBrushFactory;

        /// <summary>
        /// Each completion handler is kept twice: as a plain delegate held by this object, and as a
        /// wrapper built from that delegate. Only the wrapper's EventHandler is ever added to or
        /// removed from the server's events.
        /// </summary>
        private readonly EventHandler<AsyncCompletedEventArgs> addPaymentCardCompletedReference;
        private readonly WeakReferenceEventHandler<AsyncCompletedEventArgs> addPaymentCardCompletedWeakEventHandler;

        private readonly EventHandler<ReadAllPaymentCardsCompletedEventArgs> readAllPaymentCardsCompletedReference;
        private readonly WeakReferenceEventHandler<ReadAllPaymentCardsCompletedEventArgs> readAllPaymentCardsCompletedWeakEventHandler;

        private readonly EventHandler<AsyncCompletedEventArgs> updatePaymentCardCompletedReference;
        private readonly WeakReferenceEventHandler<AsyncCompletedEventArgs> updatePaymentCardCompletedWeakEventHandler;

        private readonly EventHandler<AsyncCompletedEventArgs> deletePaymentCardCompletedReference;
        private readonly WeakReferenceEventHandler<AsyncCompletedEventArgs> deletePaymentCardCompletedWeakEventHandler;

        #region backvars
        /// <summary>
        /// Backing array for Cards; the getter replaces null with an empty array, so readers never
        /// see null.
        /// </summary>
        private PaymentCardInfo[] _cards;
        private PagedCollectionView _cardsView;
        private PaymentCardInfo _selectedCard;

        /// <summary>
        /// Fixed for the object's lifetime once the constructor sets it; the card and device
        /// filters select from this array.
        /// </summary>
        private SelectedDeviceInfoItem[] _devices;
        private SelectedDeviceInfoItem _selectedDevice;
        /// <summary>
        /// Device row chosen in the assigned-devices list; it is the target of
        /// RemovePaymentCardFromDevice.
        /// </summary>
        private SelectedDeviceInfoItem _selectedDeviceForRemove;

        /// <summary>
        /// Subset of _devices whose DeviceID appears in the selected card's DeviceIDs, in _devices
        /// order.
        /// </summary>
        private SelectedDeviceInfoItem[] _assignedDevices;

        private bool _isBusy;
        private string _busyMessage;

        private RelayCommand _addPaymentCardCommand;
        private RelayCommand _editPaymentCardCommand;
        private RelayCommand _deletePaymentCardCommand;
        private RelayCommand _assignPaymentCardToDeviceCommand;
        private RelayCommand _removePaymentCardFromDeviceCommand;
        #endregion
        #endregion

        #region constructors

        /// <summary>
        /// Validates and stores the services, builds the four handler pairs, fills Devices from the
        /// client services, then starts the first card load. The dialog opens with IsBusy true
        /// until that load completes.
        /// </summary>
        public PaymentCardsManagementViewModel(IPaymentCardsManagementView extView,
                                               IUIDispatcher extDispatcher,
                                               IUserInactivityDetector extInactivityDetector,
                                               IUserInactivityConfigurationProvider extUserInactivityConfig,
                                               IUserInactivityTimeoutProcessor extUserInactivityTOProcessor,
                                               ILog extLog, IClientViewModelServices extClientServices,
                                               ISilViewModelGuiServices extClientGuiServices,
                                               IPaymentCardStateBrushFactory extPaymentCardBrushFactory,
                                               IDeviceStateBrushFactory extDeviceStateBrushFactory)
            : base(extView, extDispatcher, extInactivityDetector, extUserInactivityConfig, extUserInactivityTOProcessor)
        {
            // These four arguments are rejected when null; the device brush factory is stored
            // without a check.
            if (extLog == null) throw new ArgumentNullException("extLog");
            if (extClientServices == null) throw new ArgumentNullException("extClientServices");
            if (extClientGuiServices == null) throw new ArgumentNullException("extClientGuiServices");
            if (extPaymentCardBrushFactory == null) throw new ArgumentNullException("extPaymentCardBrushFactory");

            log = extLog;
            clientServices = extClientServices;
            clientGuiServices = extClientGuiServices;
            paymentCardBrushFactory = extPaymentCardBrushFactory;
            deviceStateBrushFactory = extDeviceStateBrushFactory;

            // The handler pairs must exist before ReloadPaymentCards runs below, because that call
            // subscribes the read wrapper at once.
            addPaymentCardCompletedReference = new EventHandler<AsyncCompletedEventArgs>(addPaymentCardCompleted);
            addPaymentCardCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(addPaymentCardCompletedReference);

            readAllPaymentCardsCompletedReference = new EventHandler<ReadAllPaymentCardsCompletedEventArgs>(readAllPaymentCardsCompleted);
            readAllPaymentCardsCompletedWeakEventHandler = new WeakReferenceEventHandler<ReadAllPaymentCardsCompletedEventArgs>(readAllPaymentCardsCompletedReference);

            updatePaymentCardCompletedReference = new EventHandler<AsyncCompletedEventArgs>(updatePaymentCardCompleted);
            updatePaymentCardCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(updatePaymentCardCompletedReference);

            deletePaymentCardCompletedReference = new EventHandler<AsyncCompletedEventArgs>(deletePaymentCardCompleted);
            deletePaymentCardCompletedWeakEventHandler = new WeakReferenceEventHandler<AsyncCompletedEventArgs>(deletePaymentCardCompletedReference);

            // Devices are filled before the first card load so that the SelectedCard setter and
            // the read handler can filter them into AssignedDevices.
            WatchedDevice[] devices = clientServices.GetDevices();
            List<SelectedDeviceInfoItem> temp = new List<SelectedDeviceInfoItem>(devices.Length);
            SelectedDeviceInfoItem item;
            foreach (WatchedDevice device in devices)
            {
                // The third argument is passed as null for every device row.
                item = new SelectedDeviceInfoItem(UIDispatcher, device, null);
                item.GridBackground = deviceStateBrushFactory.GridBackgrounBrushByDeviceUseState(device.Config.UseState);
                temp.Add(item);
            }
            // The temporary list is sized to devices.Length, so the array holds exactly one row
            // per WatchedDevice, in the order GetDevices returned them.
            Devices = temp.ToArray();

            // The load is async; the constructor returns with Cards still empty and IsBusy true.
            ReloadPaymentCards();
        }

        #endregion

        #region members

        /// <summary>
        /// The dialog may always be closed with OK; no state is checked.
        /// </summary>
        protected override bool CanCloseOk(object extParam)
        {
            return true;
        }

        /// <summary>
        /// The dialog may always be cancelled; no state is checked.
        /// </summary>
        protected override bool CanCloseCancel(object extParam)
        {
            return true;
        }

        #region ReloadPaymentCards
        /// <summary>
        /// Starts an async read of all cards and shows the reading message. The result arrives in
        /// readAllPaymentCardsCompleted, which rebuilds Cards and restores the selection.
        /// </summary>
        private void ReloadPaymentCards()
        {
            IsBusy = true;
            BusyMessage = Resources.Catalog.BusyIndicator_ReadingPaymentCards;
            // The handler is subscribed before the async call starts, so a completion raised right
            // away still reaches it; the handler removes itself when it runs.
            clientServices.Server.ReadAllPaymentCardsCompleted += readAllPaymentCardsCompletedWeakEventHandler.EventHandler;
            clientServices.Server.ReadAllPaymentCardsAsync();
        }

        /// <summary>
        /// Turns the server's card array into PaymentCardInfo rows and keeps the user's selection
        /// by card ID where it can. It also reports cancel or error in a message box.
        /// </summary>
        private void readAllPaymentCardsCompleted(object sender, ReadAllPaymentCardsCompletedEventArgs e)
        {
            // When called off the UI thread, the method posts itself with the same arguments to
            // the dispatcher and returns. Only the second, UI-thread pass runs the body and the
            // finally that unsubscribes.
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, ReadAllPaymentCardsCompletedEventArgs>(readAllPaymentCardsCompleted),
                                                new object[] { sender, e });
                }
                catch
                {
                } // pokud volani skonci chybou typu "has shutted down" nebude po tobe pozadovana akce vykonana ale neshodi se cela aplikace
                return;
            }

            try
            {
                // Cleared first, so the busy indicator goes away whatever branch follows.
                IsBusy = false;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        // A null result is treated like an empty list: Cards becomes empty and
                        // nothing is selected.
                        if (e.Result != null)
                        {
                            List<PaymentCardInfo> tempCards = new List<PaymentCardInfo>(e.Result.Length);
                            foreach(PaymentCard paymentCard in e.Result)
                                tempCards.Add(new PaymentCardInfo(UIDispatcher, paymentCardBrushFactory, paymentCard));

                            // Captured before Cards is replaced; afterwards only the ID still
                            // links it to the new rows, because every row is a new
                            // PaymentCardInfo.
                            PaymentCardInfo lastSelectedCard = SelectedCard;
                            Cards = tempCards.ToArray();

                            bool selectFailed = false;
                            // Falls back to the first card when nothing was selected or the old ID
                            // is gone. Example: old selection ID 7, new IDs [3, 9] → card 3 is
                            // selected; new list empty → null.
                            if ((lastSelectedCard == null) || (Cards.Where(pc => pc.Card.ID == lastSelectedCard.Card.ID).Count() == 0))
                            {
                                selectFailed = true;
                                if (Cards.Length > 0)
                                    SelectedCard = Cards[0];
                                else
                                    SelectedCard = null;
                            }
                            else
                            {
                                // Example: old selection ID 7, new IDs [3, 7, 9] → the new row
                                // with ID 7 is selected. It is a different object, so the setter
                                // runs and recomputes AssignedDevices.
                                SelectedCard = Cards.Where(pc => pc.Card.ID == lastSelectedCard.Card.ID).FirstOrDefault();
                            }

                            // Runs only when the earlier selection was kept. After a fallback,
                            // SelectedDeviceForRemove is left as it was.
                            if ((SelectedCard != null) && !selectFailed)
                            {
                                AssignedDevices = Devices.Where(wd => SelectedCard.Card.DeviceIDs.Contains(wd.DeviceID)).ToArray();
                                // Keeps the remove-target device when it is still linked, else
                                // moves to the first linked device or null. Example: linked [2,
                                // 5], target 4 → target becomes 2.
                                if (!AssignedDevices.Contains(SelectedDeviceForRemove))
                                    SelectedDeviceForRemove = (AssignedDevices.Length > 0) ? AssignedDevices[0] : null;
                            }
                        }
                        else
                        {
                            Cards = new PaymentCardInfo[0];
                            SelectedCard = null;
                        }
                    }
                    else
                    {
                        log.Debug("addPaymentCardCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerReadPaymentCardsCanceled);
                    }
                }
                else
                {
                    log.Error("addPaymentCardCompleted() ERROR returned", e.Error);
                    // FaultException messages come from the server and are shown as they are; any
                    // other error is shown as the generic communication-error text.
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerReadPaymentCardsError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
                }
            }
            finally
            {
                // Runs on every UI-thread pass, success or not, so each subscribe in
                // ReloadPaymentCards is matched by exactly one removal.
                clientServices.Server.ReadAllPaymentCardsCompleted -= readAllPaymentCardsCompletedWeakEventHandler.EventHandler;
            }
        }
        #endregion

        #region AddPaymentCard
        /// <summary>
        /// Completion of AddPaymentCardAsync. Only success reloads the list; cancel and error leave
        /// the current Cards as they are.
        /// </summary>
        private void addPaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(addPaymentCardCompleted), new object[] { sender, e });
                }
                catch
                {
                } // pokud volani skonci chybou typu "has shutted down" nebude po tobe pozadovana akce vykonana ale neshodi se cela aplikace
                return;
            }

            try
            {
                IsBusy = false;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        // The reload sets IsBusy back to true straight after the line above
                        // cleared it, so the indicator stays up through the read.
                        ReloadPaymentCards();
                    }
                    else
                    {
                        log.Debug("addPaymentCardCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerAddPaymentCardCanceled);
                    }
                }
                else
                {
                    log.Error("addPaymentCardCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerAddPaymentCardError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
                }
            }
            finally
            {
                clientServices.Server.AddPaymentCardCompleted -= addPaymentCardCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Callback from the edit dialog opened by AddPaymentCard. On OK it sends the dialog's Card
        /// to the server; on any other result it only logs.
        /// </summary>
        private void AddPaymentCardFinished(IEditPaymentCardViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    IsBusy = true;
                    BusyMessage = Resources.Catalog.BusyIndicator_SavingPaymentCard;
                    // Subscribed before the call starts; addPaymentCardCompleted removes it again.
                    clientServices.Server.AddPaymentCardCompleted += addPaymentCardCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.AddPaymentCardAsync(extVM.Card);
                }
                else
                    log.Debug("AddPaymentCardFinished() - edit payment card canceled");
            }
            finally
            {
                // Runs for every result: the callback detaches itself and disposes the dialog view
                // model, so extVM must not be used after this method.
                extVM.OnViewClosed -= AddPaymentCardFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Runs only when CanAddPaymentCard passes. It opens the shared edit dialog with no card
        /// and routes its close to AddPaymentCardFinished; the exception is logged and then thrown
        /// again.
        /// </summary>
        private void AddPaymentCard(object extParam)
        {
            try
            {
                if (CanAddPaymentCard(extParam))
                {
                    // The dialog view model is fetched from the GUI services each time; the
                    // Finished callback disposes it once the dialog closes.
                    IEditPaymentCardViewModel paymentCardDetailViewModel = clientGuiServices.EditPaymentCardViewModel;
                    paymentCardDetailViewModel.ViewCaption = Resources.Catalog.Caption_AddPaymentCard;
                    // A null Card marks the dialog as creating a new card; what it puts in Card by
                    // the time OK is pressed is what gets sent.
                    paymentCardDetailViewModel.Card = null;
                    paymentCardDetailViewModel.OnViewClosed += AddPaymentCardFinished;
                    paymentCardDetailViewModel.View.Show();
                }
            }
            catch (Exception ex)
            {
                log.Error("AddPaymentCard() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// True only when a user is signed in and holds the AccessControl_View_Save_Edit_Build
        /// permission; the parameter is ignored.
        /// </summary>
        private bool CanAddPaymentCard(object extParam)
        {
            WebUser webUser = clientServices.Server.CurrentUser;
            return ((webUser != null) && webUser.Permisions.Contains(UserPermision.AccessControl_View_Save_Edit_Build));
        }

        #endregion // AddPaymentCard

        #region EditPaymentCard

        /// <summary>
        /// Completion for every UpdatePaymentCardAsync call, whether from the edit dialog or from
        /// assigning or removing a device. Unlike add and delete, all three outcomes reload, so
        /// local DeviceIDs edits are always replaced by the server's state.
        /// </summary>
        private void updatePaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(updatePaymentCardCompleted), new object[] { sender, e });
                }
                catch
                {
                } // pokud volani skonci chybou typu "has shutted down" nebude po tobe pozadovana akce vykonana ale neshodi se cela aplikace
                return;
            }

            try
            {
                IsBusy = false;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        ReloadPaymentCards();
                    }
                    else
                    {
                        log.Debug("updatePaymentCardCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerUpdatePaymentCardCanceled);
                        ReloadPaymentCards();
                    }
                }
                else
                {
                    log.Error("updatePaymentCardCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerUpdatePaymentCardError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
                    ReloadPaymentCards();
                }
            }
            finally
            {
                // Every UI-thread pass removes the one subscription that each update request
                // added.
                clientServices.Server.UpdatePaymentCardCompleted -= updatePaymentCardCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Callback from the edit dialog opened by EditPaymentCard. It mirrors
        /// AddPaymentCardFinished but calls UpdatePaymentCardAsync.
        /// </summary>
        private void EditPaymentCardFinished(IEditPaymentCardViewModel extVM, MessageBoxResult extResult)
        {
            try
            {
                if (extResult == MessageBoxResult.OK)
                {
                    IsBusy = true;
                    BusyMessage = Resources.Catalog.BusyIndicator_SavingPaymentCard;
                    clientServices.Server.UpdatePaymentCardCompleted += updatePaymentCardCompletedWeakEventHandler.EventHandler;
                    clientServices.Server.UpdatePaymentCardAsync(extVM.Card);
                }
                else
                    log.Debug("EditPaymentCardFinished() - edit payment card canceled");
            }
            finally
            {
                // Detach and dispose run even when the update call throws, so the dialog is
                // released on every path.
                extVM.OnViewClosed -= EditPaymentCardFinished;
                extVM.Dispose();
            }
        }

        /// <summary>
        /// Opens the edit dialog for the selected card with the edit caption; the dialog's close
        /// goes to EditPaymentCardFinished.
        /// </summary>
        private void EditPaymentCard(object extParam)
        {
            try
            {
                if (CanEditPaymentCard(extParam))
                {
                    IEditPaymentCardViewModel paymentCardDetailViewModel = clientGuiServices.EditPaymentCardViewModel;
                    paymentCardDetailViewModel.ViewCaption = Resources.Catalog.Caption_EditPaymentCard;
                    // The dialog gets the selected card's Card object; CanEditPaymentCard has
                    // already ruled out a null SelectedCard.
                    paymentCardDetailViewModel.Card = SelectedCard.Card;
                    paymentCardDetailViewModel.OnViewClosed += EditPaymentCardFinished;
                    paymentCardDetailViewModel.View.Show();
                }
            }
            catch (Exception ex)
            {
                log.Error("EditPaymentCard() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Needs a signed-in user with the edit permission, a selected card, and a card not flagged
        /// IsDeleted. Any failing check returns false, and a null user also gives false.
        /// </summary>
        private bool CanEditPaymentCard(object extParam)
        {
            WebUser webUser = clientServices.Server.CurrentUser;

            if (webUser != null)
            {
                if (!webUser.Permisions.Contains(UserPermision.AccessControl_View_Save_Edit_Build))
                    return false;

                if (SelectedCard == null)
                    return false;

                if (SelectedCard.Card.IsDeleted)
                    return false;

                return true;
            }

            return false;
        }
        #endregion // EditPaymentCard

        #region DeletePaymentCard
        /// <summary>
        /// Completion of DeletePaymentCardAsync. Success reloads the list, after which the
        /// selection falls back to the first card if the deleted one is gone.
        /// </summary>
        private void deletePaymentCardCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(new Action<object, AsyncCompletedEventArgs>(deletePaymentCardCompleted), new object[] { sender, e });
                }
                catch
                {
                } // pokud volani skonci chybou typu "has shutted down" nebude po tobe pozadovana akce vykonana ale neshodi se cela aplikace
                return;
            }

            try
            {
                IsBusy = false;

                if (e.Error == null)
                {
                    if (!e.Cancelled)
                    {
                        ReloadPaymentCards();
                    }
                    else
                    {
                        // A cancelled delete shows a notice but does not reload, so the list stays
                        // as it was before the request.
                        log.Debug("deletePaymentCardCompleted() canceled");
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_ServerDeletePaymentCardCanceled);
                    }
                }
                else
                {
                    log.Error("deletePaymentCardCompleted() ERROR returned", e.Error);
                    clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_ServerDeletePaymentCardError,
                        (e.Error is System.ServiceModel.FaultException) ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
                }
            }
            finally
            {
                clientServices.Server.DeletePaymentCardCompleted -= deletePaymentCardCompletedWeakEventHandler.EventHandler;
            }
        }

        /// <summary>
        /// Answer callback of the delete question; only Yes sends the delete.
        /// </summary>
        private void DeletePaymentCardQuestionFinished(MessageBoxResult extResult)
        {
            if (extResult == MessageBoxResult.Yes)
            {
                IsBusy = true;
                BusyMessage = Resources.Catalog.BusyIndicator_DeletingPaymentCard;
                clientServices.Server.DeletePaymentCardCompleted += deletePaymentCardCompletedWeakEventHandler.EventHandler;
                // Reads SelectedCard when the answer arrives, not when the question was asked, so
                // the ID sent is that of the card selected at that moment.
                clientServices.Server.DeletePaymentCardAsync(SelectedCard.Card.ID);
            }
            else
                log.Debug("DeletePaymentCardQuestionFinished() - delete payment card canceled");
        }

        /// <summary>
        /// Asks for confirmation, showing the selected card's number, with No as the default
        /// answer; the delete itself starts in DeletePaymentCardQuestionFinished.
        /// </summary>
        private void DeletePaymentCard(object extParam)
        {
            try
            {
                if (CanDeletePaymentCard(extParam))
                {
                    clientGuiServices.MessageBoxPopUpQuestion(string.Format(Resources.Catalog.Msg_DeletePaymentCardQuestion, SelectedCard.Card.CardNumber), MessageBoxResult.No, DeletePaymentCardQuestionFinished);
                }
            }
            catch (Exception ex)
            {
                log.Error("DeletePaymentCard() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Same checks as CanEditPaymentCard: a signed-in user with the edit permission and a
        /// selected card not flagged IsDeleted.
        /// </summary>
        private bool CanDeletePaymentCard(object extParam)
        {
            WebUser webUser = clientServices.Server.CurrentUser;

            if (webUser != null)
            {
                if (!webUser.Permisions.Contains(UserPermision.AccessControl_View_Save_Edit_Build))
                    return false;

                if (SelectedCard == null)
                    return false;

                if (SelectedCard.Card.IsDeleted)
                    return false;

                return true;
            }

            return false;
        }
        #endregion // DeletePaymentCard

        #region AssignPaymentCardToDevice
        /// <summary>
        /// Links SelectedDeviceForAssign to the selected card by adding its DeviceID and sending
        /// the whole card as an update. A device already linked only shows a notice, and no call is
        /// made.
        /// </summary>
        public void AssignPaymentCardToDevice(object extParam)
        {
            try
            {
                if (CanAssignPaymentCardToDevice(extParam))
                {
                    // Example: DeviceIDs [1, 4], device 4 → notice only; device 2 → DeviceIDs
                    // becomes [1, 4, 2] and the update is sent.
                    if (!SelectedCard.Card.DeviceIDs.Contains(SelectedDeviceForAssign.DeviceID))
                    {
                        // The ID is added to the selected card's own DeviceIDs list before the
                        // call, so the local card already shows the link; a failed or cancelled
                        // update is undone by the reload that follows it.
                        SelectedCard.Card.DeviceIDs.Add(SelectedDeviceForAssign.DeviceID);
                        IsBusy = true;
                        BusyMessage = Resources.Catalog.BusyIndicator_SavingPaymentCard;
                        clientServices.Server.UpdatePaymentCardCompleted += updatePaymentCardCompletedWeakEventHandler.EventHandler;
                        clientServices.Server.UpdatePaymentCardAsync(SelectedCard.Card);
                    }
                    else
                    {
                        clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_DeviceIsAlreadyAssignedToPaymentCard);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("AssignPaymentCardToDevice() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Like CanEditPaymentCard, plus a device must be chosen in SelectedDeviceForAssign.
        /// </summary>
        public bool CanAssignPaymentCardToDevice(object extParam)
        {
            WebUser webUser = clientServices.Server.CurrentUser;

            if (webUser != null)
            {
                if (!webUser.Permisions.Contains(UserPermision.AccessControl_View_Save_Edit_Build))
                    return false;

                if (SelectedCard == null)
                    return false;

                if (SelectedCard.Card.IsDeleted)
                    return false;

                if (SelectedDeviceForAssign == null)
                    return false;

                return true;
            }

            return false;
        }

        #endregion // AssignPaymentCardToDevice

        #region RemovePaymentCardFromDevice
        /// <summary>
        /// Unlinks SelectedDeviceForRemove from the selected card and sends the card as an update,
        /// but only if at least one ID was removed.
        /// </summary>
        public void RemovePaymentCardFromDevice(object extParam)
        {
            try
            {
                if (CanRemovePaymentCardFromDevice(extParam))
                {
                    int removedCnt = 0;
                    // Removes every copy of the ID, one per successful Remove call. Example:
                    // DeviceIDs [3, 5, 3], device 3 → two removals, list [5], removedCnt 2.
                    while (SelectedCard.Card.DeviceIDs.Remove(SelectedDeviceForRemove.DeviceID))
                         removedCnt++;

                    // When the ID wasn't in the list, nothing is sent and no message is shown.
                    if (removedCnt > 0)
                    {
                        IsBusy = true;
                        BusyMessage = Resources.Catalog.BusyIndicator_SavingPaymentCard;
                        clientServices.Server.UpdatePaymentCardCompleted += updatePaymentCardCompletedWeakEventHandler.EventHandler;
                        clientServices.Server.UpdatePaymentCardAsync(SelectedCard.Card);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("RemovePaymentCardFromDevice() EXCEPTION", ex);
                throw ex;
            }
        }

        /// <summary>
        /// Like CanEditPaymentCard, plus a device must be chosen in SelectedDeviceForRemove.
        /// </summary>
        public bool CanRemovePaymentCardFromDevice(object extParam)
        {
            WebUser webUser = clientServices.Server.CurrentUser;

            if (webUser != null)
            {
                if (!webUser.Permisions.Contains(UserPermision.AccessControl_View_Save_Edit_Build))
                    return false;

                if (SelectedCard == null)
                    return false;

                if (SelectedCard.Card.IsDeleted)
                    return false;

                if (SelectedDeviceForRemove == null)
                    return false;

                return true;
            }

            return false;
        }

        #endregion // RemovePaymentCardFromDevice

        #endregion

        #region properties
        /// <summary>
        /// Public card array; any new array also rebuilds the sorted CardsView that the grid binds
        /// to.
        /// </summary>
        public virtual PaymentCardInfo[] Cards
        {
            get
            {
                lock (syncObj)
                {
                    if (_cards == null)
                    {
                        _cards = new PaymentCardInfo[0];
                    }

                    return _cards;
                }
            }
            // Private: only the read handler replaces the cards. A new PagedCollectionView is
            // built on each change rather than re-sorting the old one.
            private set
            {
                lock (syncObj)
                {
                    // The check is by reference, so the same array set again does nothing; each
                    // server read produces a new array and always passes.
                    if (value != _cards)
                    {
                        _cards = value;
                        PagedCollectionView tmpPCV;
                        if (_cards != null)
                            tmpPCV = new PagedCollectionView(_cards);
                        else
                            tmpPCV = new PagedCollectionView(new PaymentCard[0]);
                        // The property path resolves through each row's Card to its CardNumber, so
                        // rows sort by card number, ascending.
                        tmpPCV.SortDescriptions.Add(new SortDescription("Card.CardNumber", ListSortDirection.Ascending));
                        // CardsView is replaced before the Cards notification is raised, so a
                        // listener on Cards already finds the new view.
                        CardsView = tmpPCV;
                        CallPropertyChanged("Cards");
                    }
                }
            }
        }

        /// <summary>
        /// Sorted, pageable view over Cards; the getter makes an empty view with the same sort when
        /// none exists yet.
        /// </summary>
        public PagedCollectionView CardsView
        {
            get
            {
                if (_cardsView == null)
                {
                    _cardsView = new PagedCollectionView(new PaymentCard[0]);
                    _cardsView.SortDescriptions.Add(new SortDescription("Card.CardNumber", ListSortDirection.Ascending));
                }
                return _cardsView;
            }
            private set
            {
                if (value != _cardsView)
                {
                    _cardsView = value;
                    CallPropertyChanged("CardsView");
                }
            }
        }

        /// <summary>
        /// Selected card row. Setting a different row rebuilds AssignedDevices, and the
        /// PropertyChanged for it is raised while the lock is held.
        /// </summary>
        public virtual PaymentCardInfo SelectedCard
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedCard;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _selectedCard)
                    {
                        _selectedCard = value;
                        
                        if (_selectedCard != null)
                        {
                            // Keeps device order from Devices. Example: Devices IDs [1, 2, 3],
                            // card DeviceIDs [3, 1] → AssignedDevices are devices 1 and 3.
                            AssignedDevices = Devices.Where(wd => _selectedCard.Card.DeviceIDs.Contains(wd.DeviceID)).ToArray();
                        }
                        else
                        {
                            // With no selection, the assigned list is an empty array, not null.
                            AssignedDevices = new SelectedDeviceInfoItem[0];
                        }

                        CallPropertyChanged("SelectedCard");
                    }
                }
            }
        }

        /// <summary>
        /// All devices as built in the constructor; the setter is private and used only there.
        /// </summary>
        public virtual SelectedDeviceInfoItem[] Devices
        {
            get
            {
                lock (syncObj)
                {
                    if (_devices == null)
                    {
                        _devices = new SelectedDeviceInfoItem[0];
                    }

                    return _devices;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _devices)
                    {
                        _devices = value;
                        CallPropertyChanged("Devices");
                    }
                }
            }
        }

        /// <summary>
        /// Device chosen for assignment; any device row may be set, including one already linked,
        /// which AssignPaymentCardToDevice answers with a notice.
        /// </summary>
        public virtual SelectedDeviceInfoItem SelectedDeviceForAssign
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedDevice;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _selectedDevice)
                    {
                        _selectedDevice = value;
                        CallPropertyChanged("SelectedDeviceForAssign");
                    }
                }
            }
        }

        /// <summary>
        /// Device chosen for removal. The read handler moves it to a linked device, or to null,
        /// when it is no longer among AssignedDevices.
        /// </summary>
        public virtual SelectedDeviceInfoItem SelectedDeviceForRemove
        {
            get
            {
                lock (syncObj)
                {
                    return _selectedDeviceForRemove;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != _selectedDeviceForRemove)
                    {
                        _selectedDeviceForRemove = value;
                        CallPropertyChanged("SelectedDeviceForRemove");
                    }
                }
            }
        }

        /// <summary>
        /// Derived list: only the SelectedCard setter and the read handler write it, both by
        /// filtering Devices.
        /// </summary>
        public virtual SelectedDeviceInfoItem[] AssignedDevices
        {
            get
            {
                lock (syncObj)
                {
                    if (_assignedDevices == null)
                    {
                        _assignedDevices = new SelectedDeviceInfoItem[0];
                    }

                    return _assignedDevices;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _assignedDevices)
                    {
                        _assignedDevices = value;
                        CallPropertyChanged("AssignedDevices");
                    }
                }
            }
        }

        /// <summary>
        /// Set true just before each async call and false at the start of each completion handler's
        /// UI-thread pass.
        /// </summary>
        public virtual bool IsBusy
        {
            get
            {
                lock (syncObj)
                {
                    return _isBusy;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _isBusy)
                    {
                        _isBusy = value;
                        CallPropertyChanged("IsBusy");
                    }
                }
            }
        }

        /// <summary>
        /// Text shown with the busy indicator; each call sets it from the resource catalog next to
        /// IsBusy = true.
        /// </summary>
        public virtual string BusyMessage
        {
            get
            {
                lock (syncObj)
                {
                    return _busyMessage;
                }
            }
            private set
            {
                lock (syncObj)
                {
                    if (value != _busyMessage)
                    {
                        _busyMessage = value;
                        CallPropertyChanged("BusyMessage");
                    }
                }
            }
        }

        /// <summary>
        /// The command is created on first read and the same instance is returned afterwards; its
        /// CanExecute is CanAddPaymentCard.
        /// </summary>
        public RelayCommand AddPaymentCardCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_addPaymentCardCommand == null)
                    {
                        _addPaymentCardCommand = new RelayCommand(AddPaymentCard, CanAddPaymentCard);
                    }

                    return _addPaymentCardCommand;
                }
            }
        }
        
        /// <summary>
        /// Lazily created once, pairing EditPaymentCard with CanEditPaymentCard.
        /// </summary>
        public RelayCommand EditPaymentCardCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_editPaymentCardCommand == null)
                    {
                        _editPaymentCardCommand = new RelayCommand(EditPaymentCard, CanEditPaymentCard);
                    }

                    return _editPaymentCardCommand;
                }
            }
        }
        
        /// <summary>
        /// Lazily created once, pairing DeletePaymentCard with CanDeletePaymentCard.
        /// </summary>
        public RelayCommand DeletePaymentCardCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_deletePaymentCardCommand == null)
                    {
                        _deletePaymentCardCommand = new RelayCommand(DeletePaymentCard, CanDeletePaymentCard);
                    }

                    return _deletePaymentCardCommand;
                }
            }
        }

        /// <summary>
        /// Lazily created once, pairing AssignPaymentCardToDevice with
        /// CanAssignPaymentCardToDevice.
        /// </summary>
        public RelayCommand AssignPaymentCardToDeviceCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_assignPaymentCardToDeviceCommand == null)
                    {
                        _assignPaymentCardToDeviceCommand = new RelayCommand(AssignPaymentCardToDevice, CanAssignPaymentCardToDevice);
                    }

                    return _assignPaymentCardToDeviceCommand;
                }
            }
        }

        /// <summary>
        /// Lazily created once, pairing RemovePaymentCardFromDevice with
        /// CanRemovePaymentCardFromDevice.
        /// </summary>
        public RelayCommand RemovePaymentCardFromDeviceCommand
        {
            get
            {
                lock (syncObj)
                {
                    if (_removePaymentCardFromDeviceCommand == null)
                    {
                        _removePaymentCardFromDeviceCommand = new RelayCommand(RemovePaymentCardFromDevice, CanRemovePaymentCardFromDevice);
                    }

                    return _removePaymentCardFromDeviceCommand;
                }
            }
        }

        /// <summary>
        /// The explicit interface members forward to the base class's close commands and
        /// OnViewClosed event, so callers that hold the interface type reach the same instances.
        /// </summary>
        RelayCommand IDialogViewModel<IPaymentCardsManagementView, IPaymentCardsManagementViewModel>.CloseOkCommand
        {
          get { return CloseOkCommand; }
        }

        RelayCommand IDialogViewModel<IPaymentCardsManagementView, IPaymentCardsManagementViewModel>.CloseCancelCommand
        {
          get { return CloseCancelCommand; }
        }

        /// <summary>
        /// Adding or removing a handler through the interface changes the base event's own handler
        /// list.
        /// </summary>
        event Action<IPaymentCardsManagementViewModel, MessageBoxResult> IDialogViewModel<IPaymentCardsManagementView, IPaymentCardsManagementViewModel>.OnViewClosed
        {
          add { OnViewClosed += value; }
          remove { OnViewClosed -= value; }
        }

        #endregion
    }
}
