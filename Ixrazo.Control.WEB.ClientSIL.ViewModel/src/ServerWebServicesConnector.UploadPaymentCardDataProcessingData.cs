using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    public partial class ServerWebServicesConnector : IServerServices
    {
        /// <summary>
        ///     The part of UploadPaymentCardDataProcessingData that ServerWebServicesConnector.PlaceNamesAndSentSMS.cs
        ///     lacks: the handlers of one upload, the name under which the server keeps the file,
        ///     the card data type and the progress.
        /// </summary>
        private partial class UploadPaymentCardDataProcessingData
        {
            /// <summary>
            ///     Handler told of the progress of the upload.
            /// </summary>
            public UploadProgressChangedEventHandler UploadProgressHandler { get; private set; }

            /// <summary>
            ///     Handler told of the end of the upload (done, cancelled or failed).
            /// </summary>
            public UploadPaymentCardDataCompletedHandler UploadCompletedHandler { get; private set; }

            /// <summary>
            ///     The name of the file on the server (the result of BeginUploadPaymentCardData),
            ///     sent with every further chunk.
            /// </summary>
            public string ServerFileName { get; set; }

            /// <summary>
            ///     The type of the uploaded card data.
            /// </summary>
            public PaymentCardType CardDataType
            {
                get { return this.PaymentCardDataInfo.Item2; }
            }

            /// <summary>
            ///     Percentage of the file read so far; 100 once the last chunk has been read (the
            ///     stream is closed then).
            /// </summary>
            public int ProgressPercentage
            {
                get
                {
                    if (!this.PaymentCardDataInfo.Item1.CanRead || this.PaymentCardDataInfo.Item1.Length == 0)
                        return 100;
                    return (int)Math.Min(100L, this.ProcessedDataSizeB * 100L / this.PaymentCardDataInfo.Item1.Length);
                }
            }
        }
    }
}
