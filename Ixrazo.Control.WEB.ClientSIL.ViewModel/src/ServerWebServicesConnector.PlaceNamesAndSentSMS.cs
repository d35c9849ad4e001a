#region

using System;
using System.Linq;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.WebServices;

#endregion

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
    /// <summary>
    ///     Konektor pro komunikaci s "ServerWebService".
    /// </summary>
    public partial class ServerWebServicesConnector : IServerServices
    {
        #region IServerServices member

        /// <summary>
        ///     Událost vzniklá po skončení operace "DeleteRoute...()".
        /// </summary>
        public event EventHandler<DeleteRouteCompletedEventArgs> DeleteRouteCompleted;

        /// <summary>
        ///     Metoda spustí asynchronní operaci CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser(...). Tato operace vytvoří trasu z archivních dat knihy jízd a vrátí všechny trasy uživatele.
        /// </summary>
        /// <param name="extDeviceID">Unikátní identifikátor vozidla</param>
        /// <param name="extArchiveDataBegin">Odkdy patří archivní data k výběru pro trasu</param>
        /// <param name="extArchiveDataEnd">Dokdy patří archivní data k výběru pro trasu</param>
        /// <param name="extDescription">Popis trasy. Je pouze pro popis!</param>
        public void CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(Guid extDeviceID, DateTime extArchiveDataBegin, DateTime extArchiveDataEnd, string extDescription)
        {
            // Every connector method follows the same pattern. An exception from starting the
            // asynchronous call is logged, then thrown again to the caller. Errors that happen
            // later during the server call itself do not arrive here; they only arrive through the
            // matching ...Completed event.
            try
            {
                this.webServices.CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserAsync(extDeviceID, extArchiveDataBegin, extArchiveDataEnd, extDescription);
            }
            catch (Exception exc)
            {
                // The log text names DeleteRouteAsync(), even though this method starts the route
                // creation from archive data. Keep this in mind when searching the log.
                this.log.Error("DeleteRouteAsync() EXCEPTION", exc);
                // "throw exc" replaces the stack trace with the one from this method. Use a plain
                // "throw" if the original call stack must be kept.
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUser...()".
        /// </summary>
        public event EventHandler<CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompletedEventArgs> CreateRouteByExistingRidesBookArchiveDataAndGetAllRoutesForUserCompleted;

        /// <summary>
        ///     Update limitu pro notifikaci opouštění místa vozidlem.
        /// </summary>
        /// <param name="extDeviceID">Unikátní identifikátor vozidla</param>
        /// <param name="extDeviceSMSNotificationLimit">Limit pro opuštění místa (v metrech).</param>
        public void UpdateDeviceSMSNotificationLimitAsync(Guid extDeviceID, int extDeviceSMSNotificationLimit)
        {
            try
            {
                // The limit is in meters, as the parameter description says. This method does not
                // check the value; it is passed to the server as it is.
                this.webServices.UpdateDeviceSMSNotificationLimitAsync(extDeviceID, extDeviceSMSNotificationLimit);
            }
            catch (Exception exc)
            {
                this.log.Error("UpdateDeviceSMSNotificationLimitAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "UpdateDeviceSMSNotificationLimit...()".
        /// </summary>
        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateDeviceSMSNotificationLimitCompleted;

        /// <summary>
        ///     Načte všechny uživatelské názvy míst.
        /// </summary>
        public void ReadCustomPlaceNameDefinitionsAsync()
        {
            try
            {
                this.webServices.ReadCustomPlaceNameDefinitionsAsync();
            }
            catch (Exception exc)
            {
                this.log.Error("ReadCustomPlaceNameDefinitionsAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "ReadCustomPlaceNameDefinitions...()".
        /// </summary>
        public event EventHandler<ReadCustomPlaceNameDefinitionsCompletedEventArgs> ReadCustomPlaceNameDefinitionsCompleted;

        /// <summary>
        ///     Vytvoří na serveru nové uživatelské místo.
        /// </summary>
        /// <param name="extPlaceNameDefinition">Definice místa pro vytvoření.</param>
        /// <param name="extPlaceNameDefinitionContainer">Kontejner, zapouzdřující definici místa a kterou potřebujeme v případě úspěšného zpracování.</param>
        public void CreateCustomPlaceNameDefinitionAsync(CustomPlaceNameDefinition extPlaceNameDefinition, CustomPlaceNameDefinitionViewModelContainer extPlaceNameDefinitionContainer)
        {
            try
            {
                // The container is passed as the user state of the asynchronous call. It is needed
                // when the CreateCustomPlaceNameDefinitionCompleted result is processed.
                this.webServices.CreateCustomPlaceNameDefinitionAsync(extPlaceNameDefinition, extPlaceNameDefinitionContainer);
            }
            catch (Exception exc)
            {
                this.log.Error("CreateCustomPlaceNameDefinitionAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "CreateCustomPlaceNameDefinition...()".
        /// </summary>
        public event EventHandler<CreateCustomPlaceNameDefinitionCompletedEventArgs> CreateCustomPlaceNameDefinitionCompleted;

        /// <summary>
        ///     Upraví na serveru uživatelské místo.
        /// </summary>
        /// <param name="extPlaceNameDefinition">Definice místa pro editaci.</param>
        public void UpdateCustomPlaceNameDefinitionAsync(CustomPlaceNameDefinition extPlaceNameDefinition)
        {
            try
            {
                this.webServices.UpdateCustomPlaceNameDefinitionAsync(extPlaceNameDefinition);
            }
            catch (Exception exc)
            {
                this.log.Error("UpdateCustomPlaceNameDefinitionAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "UpdateCustomPlaceNameDefinition...()".
        /// </summary>
        public event EventHandler<UpdateCustomPlaceNameDefinitionCompletedEventArgs> UpdateCustomPlaceNameDefinitionCompleted;

        /// <summary>
        ///     Smaže na serveru uživatelské místo.
        /// </summary>
        /// <param name="extPlaceNameDefinitionID">ID místa pro smazání.</param>
        /// <param name="extPlaceNameDefinitionContainer">Kontejner, zapouzdřující definici místa a kterou potřebujeme v případě úspěšného zpracování.</param>
        public void DeleteCustomPlaceNameDefinitionAsync(Guid extPlaceNameDefinitionID, CustomPlaceNameDefinitionViewModelContainer extPlaceNameDefinitionContainer)
        {
            try
            {
                // The container is passed as the user state, as in the create call. It is needed
                // after a successful delete, when DeleteCustomPlaceNameDefinitionCompleted is
                // processed.
                this.webServices.DeleteCustomPlaceNameDefinitionAsync(extPlaceNameDefinitionID, extPlaceNameDefinitionContainer);
            }
            catch (Exception exc)
            {
                this.log.Error("DeleteCustomPlaceNameDefinitionAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "DeleteCustomPlaceNameDefinition...()".
        /// </summary>
        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteCustomPlaceNameDefinitionCompleted;

        /// <summary>
        ///     Nastaví pro zařízení jejich uživatele pro náhledy uživatelských míst.
        /// </summary>
        /// <param name="extCustomPlaceNamingUserID">ID uživatele, na jehož jména míst se mají zařízení dotazovat.</param>
        /// <param name="extDevIDs">Unikátní identifikátory zařízení</param>
        public void SetCustomPlaceNamingUserIDForDevicesAsync(Guid extCustomPlaceNamingUserID, Guid[] extDevIDs)
        {
            try
            {
                // All the given devices get the same user, whose place names they will query.
                this.webServices.SetCustomPlaceNamingUserIDForDevicesAsync(extCustomPlaceNamingUserID, extDevIDs);
            }
            catch (Exception exc)
            {
                this.log.Error("SetCustomPlaceNamingUserIDForDevicesAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "SetCustomPlaceNamingUserIDForDevices...()".
        /// </summary>
        public event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCustomPlaceNamingUserIDForDevicesCompleted;

        /// <summary>
        ///     Událost vzniklá po přijmutí všech uživatelských názvů míst při inicializaci / registraci klienta.
        /// </summary>
        public event EventHandler<CustomPlaceNameDefinitionsReplacedReceivedEventArgs> CustomPlaceNameDefinitionsReplacedReceived;

        /// <summary>
        ///     Událost vzniklá po přijmutí sady uživatelských názvů míst v rámci Push.
        /// </summary>
        public event EventHandler<CustomPlaceNameDefinitionChangedReceivedEventArgs> CustomPlaceNameDefinitionChangedReceived;

        /// <summary>
        ///     Událost vzniklá po smazání definice uživatelského názvu místa v rámci Push.
        /// </summary>
        public event EventHandler<CustomPlaceNameDefinitionDeletedReceivedEventArgs> CustomPlaceNameDefinitionDeletedReceived;

        /// <summary>
        ///     Načte všechny záznamy odeslaných SMS.
        /// </summary>
        /// <param name="extUserID">Identifikátor uživatele.</param>
        public void ReadAllSentSMSRecordsAsync(Guid extUserID)
        {
            try
            {
                this.webServices.ReadAllSentSMSRecordsAsync(extUserID);
            }
            catch (Exception exc)
            {
                this.log.Error("ReadAllSentSMSRecordsAsync() EXCEPTION", exc);
                throw exc;
            }
        }


        /// <summary>
        ///     Událost vzniklá po skončení operace "ReadAllSentSMSRecords...()".
        /// </summary>
        public event EventHandler<ReadAllSentSMSRecordsCompletedEventArgs> ReadAllSentSMSRecordsCompleted;

        #endregion

        #region Data

        /// <summary>
        ///     Obslužná třída pro zpracování procesu uploadu dat pro likvidaci dat karet.
        /// </summary>
        private partial class UploadPaymentCardDataProcessingData
        {
            #region Data

            /// <summary>
            ///     Délka jednoho chunk (kusu) posílaných dat serveru.
            /// </summary>
            public const int DATA_CHUNK_LENGTH_B = 512000;

            /// <summary>
            ///     Velikost aktuálně zpracovaných dat v bytech.
            /// </summary>
            private int processedDataSizeB;

            /// <summary>
            ///     Informace o uploadovaných dtech včetně datového proudu s uploadovanými daty.
            /// </summary>
            private Tuple<System.IO.FileStream, PaymentCardType> paymentCardDataInfo;

            /// <summary>
            ///     Informace o uploadovaných dtech včetně datového proudu s uploadovanými daty.
            /// </summary>
            private Tuple<System.IO.FileStream, PaymentCardType> PaymentCardDataInfo
            {
                get { return this.paymentCardDataInfo; }
                set { this.paymentCardDataInfo = value; }
            }

            /// <summary>
            ///     Velikost aktuálně zpracovaných dat v bytech.
            /// </summary>
            private int ProcessedDataSizeB
            {
                get { return this.processedDataSizeB; }
                set { this.processedDataSizeB = value; }
            }

            #endregion

            #region Constructors

            /// <summary>
            ///     Kontruktor.
            /// </summary>
            /// <param name="extPaymentCardDataInfo">Informace o uploadovaných dtech včetně datového proudu s uploadovanými daty.</param>
            /// <param name="extUploadProgressHandler">Handler informující o průběhu uploadu.</param>
            /// <param name="extUploadCompletedHandler">Handler informující o dokončení uploadu.</param>
            public UploadPaymentCardDataProcessingData(Tuple<System.IO.FileStream, PaymentCardType> extPaymentCardDataInfo, UploadProgressChangedEventHandler extUploadProgressHandler, UploadPaymentCardDataCompletedHandler extUploadCompletedHandler)
            {
                // Only the tuple itself is checked for null. The stream in Item1 is used unchecked
                // in GetNextDataChunk. The two handlers may be null, because they are stored
                // without any check.
                if (extPaymentCardDataInfo == null)
                {
                    throw new ArgumentNullException("extPaymentCardData");
                }


                // The byte count starts at zero for each new instance. One instance therefore
                // belongs to one pass over one stream, which it reads from its current position.
                this.ProcessedDataSizeB = 0;
                // The instance keeps the FileStream and closes it once the last chunk has been
                // read.
                this.PaymentCardDataInfo = extPaymentCardDataInfo;

                this.UploadProgressHandler = extUploadProgressHandler;
                this.UploadCompletedHandler = extUploadCompletedHandler;
            }

            #endregion

            #region Operations

            /// <summary>
            ///     Metoda vrací další chunk dat (datový "kus") dat.
            /// </summary>
            /// <param name="extLastChunk">Příznak, zda se jedná o poslední chunk dat.</param>
            /// <returns>Datovy chunk dat, který je požadován.</returns>
            public byte[] GetNextDataChunk(out bool extLastChunk)
            {
                // A stream that is closed, or that cannot be read, is treated as already finished.
                // This branch reads nothing and does not change ProcessedDataSizeB.
                if (this.PaymentCardDataInfo.Item1.CanRead)
                {
                    // Each call allocates a new buffer of DATA_CHUNK_LENGTH_B (512000 bytes). A
                    // single Read may return fewer bytes than the buffer length, so only readSize
                    // bytes are used further on.
                    byte[] dataBuffer = new byte[DATA_CHUNK_LENGTH_B];

                    // Read returns 0 once the stream is at its end. In that case
                    // ProcessedDataSizeB does not change, and the chunk that is returned is empty.
                    int readSize = this.PaymentCardDataInfo.Item1.Read(dataBuffer, 0, dataBuffer.Length);

                    // This running total is the only measure of progress. It is compared with the
                    // stream length, so the stream must start at position 0, and no one else may
                    // read from it. Otherwise the last-chunk test will be off.
                    this.ProcessedDataSizeB += readSize;

                    // This is the last chunk once the total read reaches the file length. Example:
                    // a file of 1,200,000 bytes gives chunks of 512000, 512000 and 176000 bytes,
                    // and only the third call sets the flag. An empty file sets the flag on the
                    // first call. ProcessedDataSizeB is an int, so the total can only be counted
                    // correctly up to int.MaxValue bytes.
                    extLastChunk = this.ProcessedDataSizeB >= this.PaymentCardDataInfo.Item1.Length;

                    if (extLastChunk)
                    {
                        // The stream is closed here, after the last read. After that CanRead is
                        // false, so any later call takes the else branch.
                        this.PaymentCardDataInfo.Item1.Close();
                    }

                    // The buffer is trimmed to the bytes actually read, so the last chunk has no
                    // trailing zeros. Example: 176000 bytes read from a 512000-byte buffer gives a
                    // 176000-byte array.
                    return dataBuffer.Take(readSize).ToArray();
                }
                else
                {
                    // The flag is always true in this branch, so a caller looping until the last
                    // chunk will stop. It does not go on asking a closed stream for more data.
                    extLastChunk = true;
                    return new byte[0];
                }
            }

            #endregion
        }

        #endregion
    }
}
