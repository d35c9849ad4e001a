#region Usings

// System
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Resources;
using System.Windows;
using System.Linq;
using System.IO;
// Ixrazo
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Utils.Silverlight;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Utils.SysSIL;
using Ixrazo.Control.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Resources;
using Ixrazo.Control.WEB.ClientSIL.View;
// Logging
using DanielVaughan.Logging;
#endregion Usings

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    #region Class RidesBookViewModel
    public partial class RidesBookViewModel : ViewModelBase
      , IRidesBookControlViewModel
      , AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>
      , ViewModel.Interface.IRidesBookDayDataInfoProvider
      , IReinitializable
    {
        private object syncObj = new object();
        #region Ctor
        /// <summary>
        /// Outside design mode this parameterless constructor always throws
        /// InvalidOperationException. In a designer it returns without setting up any services, so
        /// runtime instances have to be created some other way.
        /// </summary>
        public RidesBookViewModel()
        {
            if (!DesignerProperties.GetIsInDesignMode(Application.Current.RootVisual))
            {
                throw new InvalidOperationException("use this constructor under design mode only");
            }
        }
        #endregion Ctor
        #region Functionality

        /// <summary>
        /// Completion handler for the server's set-rides-type call. When it is raised off the UI
        /// thread, it re-posts itself through UIDispatcher with the same sender and arguments and
        /// returns at once. All state changes and popups happen only on the UI thread.
        /// </summary>
        private void setRidesTypeCompleted(object extSender, AsyncCompletedEventArgs e)
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    // BeginInvoke takes a Delegate, so the method group needs the explicit Action
                    // cast to pick this overload and pass both arguments.
                    UIDispatcher.BeginInvoke((Action<object, AsyncCompletedEventArgs>)setRidesTypeCompleted, extSender, e);
                }
                catch
                {
                    // If the dispatcher thread has already been shut down, catch the exceptions,
                    // because we're closing the application anyway at this point.
                }
            }
            else
            {
                // The busy indicator is cleared first whatever the outcome. Then exactly one
                // branch runs: success reloads the rides data, cancellation shows an info popup,
                // and an error shows an error popup.
                try
                {
                    // hide processing rides busy indicator
                    IsBusy = false;

                    if (e.Error == null)
                    {
                        if (!e.Cancelled)
                        {
                            // result OK - no error
                            ReloadRidesBoookData();
                        }
                        else
                        {
                            // odvolano
                            log.Debug("setRidesTypeCompleted() canceled");
                            clientGuiServices.MessageBoxPopUpInfo(Resources.Catalog.Msg_SetRidesTypeCanceled);
                        }
                    }
                    else
                    {
                        log.Error("setRidesTypeCompleted() ERROR returned", e.Error);
                        // The error text goes into the Msg_SetRidesTypeError format string. A
                        // FaultException contributes its own Message. Any other error, such as a
                        // transport failure, contributes the generic communication-error text
                        // instead.
                        clientGuiServices.MessageBoxPopUpError(string.Format(Resources.Catalog.Msg_SetRidesTypeError, e.Error is System.ServiceModel.FaultException ? e.Error.Message : Resources.Catalog.Exception_CommunicationError));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is logged and then rethrown. The finally block below still
                    // runs before it leaves this method.
                    log.Error("setRidesTypeCompleted EXCEPTION", ex);
                    throw ex;
                }
                finally
                {
                    // The weak handler is removed from SetRidesTypeCompleted on every UI-thread
                    // run, including the exception path. One subscription therefore serves one
                    // completed call, and the next set-rides-type request needs its own
                    // subscription.
                    clientServices.Server.SetRidesTypeCompleted -= new EventHandler<AsyncCompletedEventArgs>(setRidesTypeCompletedWeakEventHandler.EventHandler);
                }
            }
        }


        /// <summary>
        /// Uses the same dispatcher hop as the handler above. On the UI thread it takes the payment
        /// cards management view model and shows its view.
        /// </summary>
        private void somePaymentCardsUnassignedInfoDialogClosed()
        {
            if (!UIDispatcher.CheckAccess())
            {
                try
                {
                    UIDispatcher.BeginInvoke(somePaymentCardsUnassignedInfoDialogClosed);
                }
                catch
                {
                    // If the dispatcher thread has already been shut down, catch the exceptions,
                    // because we're closing the application anyway at this point.
                }
            }
            else
            {
                try
                {
                    IPaymentCardsManagementViewModel extResult = clientGuiServices.PaymentCardsManagementViewModel;
                    // The closed handler is attached before Show so that closing the view is
                    // observed. Show returns without waiting for the view to close.
                    extResult.OnViewClosed += paymentCardsManagementViewClosed_ImportPaymentCardsData_WeakEvent.Event;
                                                            // show asynchronously
                    extResult.View.Show();
                }
                catch (Exception ex)
                {
                    log.Error("somePaymentCardsUnassignedInfoDialogClosed EXCEPTION", ex);
                    throw ex;
                }
            }
        }
        /// <summary>
        /// Recomputes the time span of CANReportChartData on every change in one enumerator pass,
        /// ignoring the event arguments. For items at 10:00, 10:05 and 10:07, DataFrom becomes
        /// 10:00 and DataTo becomes 10:07.
        /// </summary>
        private void canReportDataCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
                var extEnumerator = CANReportChartData.GetEnumerator();
                if (extEnumerator.MoveNext())
                {
                    LevelWatchedDeviceStateArchive extFirstItem = extEnumerator.Current;
                    LevelWatchedDeviceStateArchive extLastItem = null;
                    while (extEnumerator.MoveNext())
                    {
                        extLastItem = extEnumerator.Current;
                    }
                    // With a single item extLastItem stays null, so both bounds are set to null
                    // rather than to that item's time. A null first item gives the same result.
                    if (extFirstItem != null && extLastItem != null)
                    {
                        CANReportChartData_DataFrom = extFirstItem.GPSPosition.GPSTime;
                        CANReportChartData_DataTo = extLastItem.GPSPosition.GPSTime;
                    }
                    else
                    {
                        CANReportChartData_DataFrom = null;
                        CANReportChartData_DataTo = null;
                    }
                }
                else
                {
                    // An empty collection also resets both bounds to null.
                    CANReportChartData_DataFrom = null;
                    CANReportChartData_DataTo = null;
                }
        }


        #region Funkce

        /// <summary>
        /// Raises OnGetDataPageCompleted when it has subscribers, passing the resolver, success
        /// flag, page and total count through unchanged. An exception thrown by a subscriber is
        /// logged and swallowed, so it does not reach the caller of this method.
        /// </summary>
        private void CallOnGetDataPageCompleted(AsyncPagedDataProvider_Resolver_CANReportChartData extResolver, bool extResultOK, IList<LevelWatchedDeviceStateArchive> extDataPage, int extTotalItemsCount)
        {
            try
            {
                if (OnGetDataPageCompleted != null)
                {
                    OnGetDataPageCompleted(extResolver, extResultOK, extDataPage, extTotalItemsCount);
                }
            }

            catch (Exception ex)
            {
                log.Error("call OnGetDataPageCompleted() EXCEPTION", ex);
            }

        }

        #endregion Funkce
        #region ViewModel content

        /// <summary>
        /// Import flow: permission check, parse the card type, choose the file filter for that
        /// type, let the user pick one file, then start an asynchronous upload with progress
        /// reporting.
        /// </summary>
        private void ImportPaymentCardData(object extParam)
        {
            if (CanImportPaymentCardData(extParam))
            {
                PaymentCardType extParamName;
                // voláno z UI.xaml je extParam střing
                if (Enum.TryParse(extParam as string, out extParamName))
                {
                    var extDialog = clientGuiServices.OpenFileDialog;
                    // The switch has no default branch. A parsed value matching none of the six
                    // cases leaves the dialog's Filter as it already was.
                    switch (extParamName)
                    {
                        case PaymentCardType.CCS:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataCCS;
                                break;
                            }
                        case PaymentCardType.Benzina:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataBenzina;
                                break;
                            }
                        case PaymentCardType.OMV:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataOMV;
                                break;
                            }     
                        case PaymentCardType.MOL:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataMOL;
                                break;
                            }                            
                        case PaymentCardType.Shell:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataShell;
                                break;
                            }     
                        case PaymentCardType.Jipek:
                            {
                                extDialog.Filter = Resources.Catalog.FileFilter_PaymentCardsDataJipek;
                                break;
                            }                                                                                                                                               
                    }
                    
                    // FilterIndex is 1-based, so 1 selects the first filter pair of the string set
                    // above.
                    extDialog.FilterIndex = 1;
                    extDialog.Multiselect = false;

                    // ShowDialog returns a nullable bool. Only an explicit true, meaning a file
                    // was chosen, starts the upload; false or null skip it.
                    if (extDialog.ShowDialog() == true)
                    {
                        DownloadProgressMessage = Resources.Catalog.BusyIndicator_UploadingData;
                        // A file stream is an Input and Output stream. It is accessed as a sequence of bytes, either read from or written to.
                        DownloadingDataProgressPercentage = 0;
                        // The progress message, the zero percentage and the in-progress flag are
                        // set before the call so the indicator starts from 0 when the upload
                        // begins.
                        DownloadingDataInProgress = true;
                        // The opened read stream and the card type are bundled into one Tuple
                        // argument. This method keeps no reference to the stream and does not
                        // close it; it is handed over to the upload call with the progress handler
                        // and the completion callback.
                        clientServices.Server.UploadPaymentCardDataAsync(new Tuple<FileStream, PaymentCardType>(extDialog.File.OpenRead(), extParamName), paymentCardsDataUploadingProgressWeakEventHandler.EventHandler, paymentCardsDataUploadCompleted);
                    }
                }
            }
        }
        /// <summary>
        /// Import is allowed only when a current user exists and holds the WebUserImport
        /// permission; extParam plays no part in the check.
        /// </summary>
        private bool CanImportPaymentCardData(object extParam)
        {
            WebUser extUser = clientServices.Server.CurrentUser;
            return extUser != null && extUser.Permisions.Contains(UserPermision.WebUserImport);
        }

        /// <summary>
        /// Shows the management view directly without attaching a closed handler, unlike the path
        /// taken after the unassigned-cards dialog.
        /// </summary>
        private void PaymentCardsManagement(object extParam)
        {
            if (CanPaymentCardsManagement(extParam))
            {
                IPaymentCardsManagementViewModel extVm = clientGuiServices.PaymentCardsManagementViewModel;
                  // show asynchronously
                extVm.View.Show();
            }
        }
        /// <summary>
        /// Management is gated by the same WebUserImport permission as import, so the two commands
        /// are enabled or disabled together.
        /// </summary>
        private bool CanPaymentCardsManagement(object extParam)
        {
            WebUser extUser = clientServices.Server.CurrentUser;
            return extUser != null && extUser.Permisions.Contains(UserPermision.WebUserImport);
        }

        #endregion ViewModel content
        #endregion Functionality
    }
    #endregion Class RidesBookViewModel
}
