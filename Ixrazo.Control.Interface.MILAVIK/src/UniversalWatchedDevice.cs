/*
 * Watched device whose state and configuration are UniversalWatchedDeviceState and
 * UniversalWatchedDeviceConfig objects, created on demand and handed to the base class through the
 * State and Config overrides. Whether the engine counter is on, and which description an input
 * index gets, both depend on the device type. TELTONIKA_FM1XXX numbers its IO inputs one lower
 * than the configuration does. TELTONIKA_FMBXXX never reports the counter as on, and all other
 * types map config and IO input numbers one to one. Search keywords join the
 * trailing-space-trimmed config keywords with the state keywords.
 */
using System;
using Ixrazo.Control.Interface.MILAVIK.Resources;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class UniversalWatchedDevice : WatchedDevice
    {
        //=========================================================================
        #region Data members
        //=========================================================================
        private UniversalWatchedDeviceState  _state;
        /// <summary>
        /// Both fields stay null until first read, when the properties create defaults under the
        /// lock.
        /// </summary>
        private UniversalWatchedDeviceConfig _config;
        //=========================================================================
        #endregion
        //=========================================================================


        //=========================================================================
        #region Constructors
        //=========================================================================
        public UniversalWatchedDevice()
            : base()
        {
        }
        //---------------------------------------------------------
        public UniversalWatchedDevice(Ixrazo.Control.InterfaceSIL.WatchedDeviceType extDeviceType) 
            : base(extDeviceType)
        {
        }
        //=========================================================================
        #endregion
        //=========================================================================


        //=========================================================================
        #region Public abstract members
        //=========================================================================
        public virtual UniversalWatchedDeviceState UniversalState  { get { lock (syncObj) { if (_state == null) _state = new UniversalWatchedDeviceState(); return _state; } } set { lock (syncObj) { if (value != null) _state = value; else _state = new UniversalWatchedDeviceState(); } } }
        /// <summary>
        /// Reading creates a default config if none exists, and assigning null replaces it with a
        /// new default. This property and UniversalState therefore never return null, and the code
        /// below needs no null checks.
        /// </summary>
        public virtual UniversalWatchedDeviceConfig UniversalConfig { get { lock (syncObj) { if (_config == null) _config = new UniversalWatchedDeviceConfig(); return _config; } } set { lock (syncObj) { if (value != null) _config = value; else _config = new UniversalWatchedDeviceConfig(); } } }
        //=========================================================================
        #endregion
        //=========================================================================


        //=========================================================================
        #region Public virtual members
        //=========================================================================
        public override string SearchKeywords { get { return this.UniversalConfig.SearchKeywords.TrimEnd(new char[]{' '}) + this.UniversalState.SearchKeywords; } }
        
        //-------------------------------------------------
        public override WatchedDeviceState State { get { return this.UniversalState; } }
        //-------------------------------------------------
        public override WatchedDeviceConfig Config { get { return this.UniversalConfig; } }
        //-------------------------------------------------
        public override bool IsEngineCounterOn 
        { 
            // Checks each configured engine-counter input in turn and returns true at the first
            // one that is active. If no configured input is active, the result is false.
            get 
            {
                // For FM1XXX, config flag N is tested against IO input N minus 1, and only flags 2
                // to 4 are looked at. For example, In3IsEngineCounter set with In2Active true
                // gives true.
                if (this.DeviceType == Ixrazo.Control.InterfaceSIL.WatchedDeviceType.TELTONIKA_FM1XXX)
                {
                    if (this.UniversalConfig.In2IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In1Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In3IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In2Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In4IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In3Active == true)
                            return true;
                    }
                    // Reached when none of the three configured inputs is active, or none is
                    // configured.
                    return false;
                }
                else if (this.DeviceType == Ixrazo.Control.InterfaceSIL.WatchedDeviceType.TELTONIKA_FMBXXX)
                {
                    // FMBXXX returns false whatever the configuration and IO state.
                    return false;
                }
                else
                {
                    // Other types test flag N against IO input N, for N from 2 to 10. Input 1 is
                    // never checked, so the same In3IsEngineCounter flag here needs In3Active
                    // instead.
                    if (this.UniversalConfig.In2IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In2Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In3IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In3Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In4IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In4Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In5IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In5Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In6IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In6Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In7IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In7Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In8IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In8Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In9IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In9Active == true)
                            return true;
                    }
                    if (this.UniversalConfig.In10IsEngineCounter)
                    {
                        if (this.UniversalState.IO.In10Active == true)
                            return true;
                    }
                    // False when no configured input from 2 to 10 is active.
                    return false;
                }
            } 
        }
        /// <summary>
        /// Returns the configured description for an input index from 1 to 10, or "-" for any other
        /// index.
        /// </summary>
        public override string InputDescription(Byte extInputIndex)
        {
        
            // FM1XXX indexes are shifted down by one, the same offset IsEngineCounterOn uses
            // between config and IO numbers. The greater-than-zero test keeps a Byte of 0 from
            // wrapping to 255, though both values would give "-".
            if((this.DeviceType == Ixrazo.Control.InterfaceSIL.WatchedDeviceType.TELTONIKA_FM1XXX) && (extInputIndex > 0))
            {
                extInputIndex--;
            }

            // Worked cases: on FM1XXX, index 3 returns Input2Description, index 1 becomes 0 and
            // returns "-", and index 11 becomes 10 and returns Input10Description. On other types,
            // index 11 returns "-".
            switch (extInputIndex)
            {
                case 1: return this.UniversalConfig.Input1Description;
                case 2: return this.UniversalConfig.Input2Description;
                case 3: return this.UniversalConfig.Input3Description;
                case 4: return this.UniversalConfig.Input4Description;
                case 5: return this.UniversalConfig.Input5Description;
                case 6: return this.UniversalConfig.Input6Description;
                case 7: return this.UniversalConfig.Input7Description;
                case 8: return this.UniversalConfig.Input8Description;
                case 9: return this.UniversalConfig.Input9Description;
                case 10: return this.UniversalConfig.Input10Description;
                // Indexes outside 1 to 10 after any shift land here, including 0.
                default: return "-";
            }
        }
        //=========================================================================
        #endregion
        //=========================================================================
    }
}
