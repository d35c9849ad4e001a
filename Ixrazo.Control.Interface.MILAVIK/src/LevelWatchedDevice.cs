/*
 * Joins a state object and a config object into one watched device of type LevelGC_072, so
 * base-class code can reach them through State and Config. It builds search keywords from both of
 * them, decides whether the engine counter is on from the inputs, and maps input numbers to their
 * descriptions.
 */
using System;

using Ixrazo.Control.Interface.MILAVIK.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Utils.SysSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{
    public class LevelWatchedDevice:WatchedDevice
    {
        /// <summary>
        /// The state is set through its property and the config straight through its field, so both
        /// exist before any other member is used.
        /// </summary>
        public LevelWatchedDevice() : base(WatchedDeviceType.LevelGC_072)
        {
            LevelState = new LevelWatchedDeviceState();
            _config = new LevelWatchedDeviceConfig();
        }

        public override string SearchKeywords
        {
            get { 
                // Trailing spaces are trimmed from the config keywords and the state keywords are
                // appended with no separator, for example "abc  " plus "def" gives "abcdef".
                return LevelConfig.SearchKeywords.TrimEnd(' ') + 
                    LevelState.SearchKeywords;}
        }

        private LevelWatchedDeviceState _state;
        public virtual LevelWatchedDeviceState LevelState {
            get { lock (syncObj) { if (_state == null) _state = new LevelWatchedDeviceState(); return _state; } }
            set { lock (syncObj) { 
                    if (value != null) _state = value; 
                    else _state = new LevelWatchedDeviceState(); 
            } } }

        private LevelWatchedDeviceConfig _config;
        public virtual LevelWatchedDeviceConfig LevelConfig {
            get { lock (syncObj) { 
                    if (_config == null) 
                    _config = new LevelWatchedDeviceConfig(); 
                    return _config; } }
            set { lock (syncObj) { 
                if (value != null) _config = value; 
            else _config = new LevelWatchedDeviceConfig(); 
            } } }

        /// <summary>
        /// Returns the same object as LevelState, so base-class and Level-specific code share a
        /// single instance.
        /// </summary>
        public override WatchedDeviceState State
        {
            get { return this.LevelState; }
        }

        public override WatchedDeviceConfig Config
        {
            get { return this.LevelConfig ; }
        }

        /// <summary>
        /// Only inputs 2 to 5 are checked, and the first input that is both set as an engine
        /// counter and active returns true. Input 1 is never checked.
        /// </summary>
        public override bool IsEngineCounterOn { get {                
                if (this.LevelConfig.In2IsEngineCounter && this.LevelState.Inputs.In2Active)
                    return true;
                if (this.LevelConfig.In3IsEngineCounter && this.LevelState.Inputs.In3Active)
                    return true;
                if (this.LevelConfig.In4IsEngineCounter && this.LevelState.Inputs.In4Active)
                    return true;
                if (this.LevelConfig.In5IsEngineCounter && this.LevelState.Inputs.In5Active)
                    return true;

                return false;
            } }

        /// <summary>
        /// Only numbers 1 to 5 have descriptions; any other value, 0 included, returns "-".
        /// </summary>
        public override string InputDescription(byte extInputIndex)
        {
            switch (extInputIndex)
            {
                case 1:
                    return this.LevelConfig.Input1Description;
                case 2:
                    return this.LevelConfig.Input2Description;
                case 3:
                    return this.LevelConfig.Input3Description;
                case 4:
                    return this.LevelConfig.Input4Description;
                case 5:
                    return this.LevelConfig.Input5Description;
                default:
                    return "-";
            }
        }
    }
}
