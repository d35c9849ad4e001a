/*
 * Dialog view model exposing sent SMS records as an observable collection.
 */
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using System.Collections.ObjectModel;


namespace Ixrazo.Control.WEB.ClientSIL.Interface
{
    public interface ISentSMSRecordsViewModel : IDialogViewModel<ISentSMSRecordsView, ISentSMSRecordsViewModel>
    {
        ObservableCollection<SentSMSRecord> SMSRecords { get; }
    }
}
