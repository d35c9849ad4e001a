/*
 * Represents a Cytedor watched device by pairing one Cytedor state object with one Cytedor config
 * object and answering the base class's abstract members from them. The base State and Config
 * getters hand back these same two objects, so the base DeviceType setter and the members below
 * all read one shared pair. Both accessors create an empty object on demand and replace null on
 * assignment, so callers never get null back.
 */
using System;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// A Cytedor device combines a Cytedor-specific state and config. The base State and Config
    /// properties return these same objects.
    /// </summary>
    public class CytedorWatchedDevice : WatchedDevice
    {
        /// <summary>
        /// The base constructor sets DeviceType, and that setter reads Config and State before this
        /// body runs; it works only because the getters below create the objects on demand.
        /// </summary>
        public CytedorWatchedDevice() : base(WatchedDeviceType.Cytedor)
        {
            CytedorState = new CytedorWatchedDeviceState();
            CytedorConfig = new CytedorWatchedDeviceConfig();            
        }

        public override string SearchKeywords
        {
            get
            {
                // Trailing spaces are trimmed from the config keywords before the state keywords
                // are appended, so config "Van 5  " and state " idle" give "Van 5 idle".
                return CytedorConfig.SearchKeywords.TrimEnd(' ') + CytedorState.SearchKeywords;
            }
        }

        private CytedorWatchedDeviceState _state;
        public virtual CytedorWatchedDeviceState CytedorState
        {
            get
            {
                lock (syncObj)
                {
                    if (_state == null)
                        _state = new CytedorWatchedDeviceState();
                    return _state;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _state = value;
                    else
                        _state = new CytedorWatchedDeviceState();
                }
            }
        }

        private CytedorWatchedDeviceConfig _cytedorConfig;
        public virtual CytedorWatchedDeviceConfig CytedorConfig
        {
            get
            {
                lock (syncObj)
                {
                    if (_cytedorConfig == null)
                        _cytedorConfig = new CytedorWatchedDeviceConfig();
                    return _cytedorConfig;
                }
            }
            set
            {
                lock (syncObj)
                {
                    if (value != null)
                        _cytedorConfig = value;
                    else
                        _cytedorConfig = new CytedorWatchedDeviceConfig();
                }
            }
        }

        public override WatchedDeviceState State
        {
            get
            {
                return this.CytedorState;
            }
        }        

        public override WatchedDeviceConfig Config
        {
            get
            {
                return this.CytedorConfig;
            }
        }

        public override bool IsEngineCounterOn
        {
            get
            {
                // Only inputs 2 and 3 can count as engine counters, and input 1 is never checked;
                // the result is true when either input is configured as a counter and is active.
                if ((this.CytedorConfig.In2IsEngineCounter) && (this.CytedorState.In2Active))
                    return true;
                if ((this.CytedorConfig.In3IsEngineCounter) && (this.CytedorState.In3Active))
                    return true;
                return false;
            }
        }

        public override string InputDescription(byte extInputIndex)
        {
            // Inputs 1 to 3 map to the config descriptions; 0 and anything above 3 return "-".
            switch (extInputIndex)
            {
                case 1:
                    return this.CytedorConfig.Input1Description;
                case 2:
                    return this.CytedorConfig.Input2Description;
                case 3:
                    return this.CytedorConfig.Input3Description;
                default:
                    return "-";
            }
        }
    }
}
