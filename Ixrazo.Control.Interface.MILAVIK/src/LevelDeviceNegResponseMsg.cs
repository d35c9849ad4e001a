/*
 * Carries a device's refusal of a request: the raw byte of the refused service and a raw error
 * code, each stored under the inherited syncObj lock. Two read-only properties map those bytes
 * onto LevelDeviceService and LevelDeviceResponseErrorCode, falling back to a default member for
 * values the enums do not declare. The full constructor fixes the service to NEGATIVE_RESPONSE and
 * leaves packet type, message index and confirm type null.
 */
using System;
using System.Threading;
using Ixrazo.Utils.CommSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// zprava o zamitnuti pozadavku
    /// </summary>
    public class LevelDeviceNegResponseMsg : LevelDeviceRxBinaryMsg 
    {

        #region ctor

        /// <summary>
        /// provadi empty inicializaci
        /// </summary>
        public LevelDeviceNegResponseMsg() 
            : base()
        {
        }

        /// <summary>
        /// Only the origin time, medium, IP, provider and modem ID come from the caller. The base
        /// always stores NEGATIVE_RESPONSE as ServiceID, so this constructor cannot build the
        /// message for any other service.
        /// </summary>
        public LevelDeviceNegResponseMsg(DateTime extOriginationTimeUTC,
                         CommunicationMedium extMedium,
                         IPAddress extIP,
                         Guid extIPProviderID,
                         int extModemID)
            : base(extOriginationTimeUTC, extMedium, extIP, extIPProviderID, null, LevelDeviceService.NEGATIVE_RESPONSE, null, null, extModemID)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// zamitnuta servisni zprava nahlasena z kazdeho bajtu
        /// </summary>
        private byte _requestedServiceBinary;
        /// <summary>
        /// zamitnuta servisni zprava nahlasena z kazdeho bajtu
        /// </summary>
        public virtual byte RequestedServiceBinary
        {
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _requestedServiceBinary;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _requestedServiceBinary = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// zamitnuta servisni zprava
        /// </summary>
        public virtual LevelDeviceService RequestedService
        {
            // Reads the raw byte through its locked getter, casts it to LevelDeviceService and
            // checks Enum.IsDefined. The cast is needed because IsDefined throws when the value's
            // type differs from both the enum type and its underlying type. A byte that matches no
            // declared member yields UNDEFINED instead of an unnamed enum value.
            get
            {
                if (Enum.IsDefined(typeof(LevelDeviceService), (LevelDeviceService)RequestedServiceBinary) == true)
                    return (LevelDeviceService)RequestedServiceBinary;
                else
                    return LevelDeviceService.UNDEFINED;
            }
        }


        /// <summary>
        /// chybovy kod
        /// </summary>
        private byte _errorCodeBinary;
        /// <summary>
        /// chybovy kod
        /// </summary>
        public virtual byte ErrorCodeBinary
        {
            get
            {
                try
                {
                    Monitor.Enter(syncObj);
                    return _errorCodeBinary;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
            set
            {
                try
                {
                    Monitor.Enter(syncObj);
                    _errorCodeBinary = value;
                }
                finally
                {
                    Monitor.Exit(syncObj);
                }
            }
        }

        /// <summary>
        /// chybovy kod
        /// </summary>
        public LevelDeviceResponseErrorCode ErrorCode
        {
            // Applies the same mapping to the error code: a byte with no declared
            // LevelDeviceResponseErrorCode member yields UNKNOWN, so callers never receive an
            // undeclared value. Unlike RequestedService, this property is not virtual.
            get
            {
                if (Enum.IsDefined(typeof(LevelDeviceResponseErrorCode), (LevelDeviceResponseErrorCode)ErrorCodeBinary) == true)
                    return (LevelDeviceResponseErrorCode)ErrorCodeBinary;
                else
                    return LevelDeviceResponseErrorCode.UNKNOWN;
            }
        }



        #endregion Properties

    }

}
