/*
 * Adapts the generic WatchedDevice to SX.M units, pairing a device-specific state object with a
 * config object and exposing them through the base State and Config overrides. It builds search
 * keywords from both objects. It decides whether the engine counter is running from per-input
 * config flags and input states, and maps input numbers to configured descriptions. Both accessors
 * lock syncObj and never return null.
 */
using System;
using Ixrazo.Control.InterfaceSIL;

namespace Ixrazo.Control.Interface.MILAVIK
{

  public class SXMWatchedDevice : WatchedDevice
  {
    public SXMWatchedDevice()
      : base(WatchedDeviceType.SXMxx)
    {
      // The state is set through its property, while the config is written to the field directly;
      // both end up non-null.
      SXMState = new SXMWatchedDeviceState();
      _config = new SXMWatchedDeviceConfig();
    }


    private SXMWatchedDeviceState _state;
    public override string SearchKeywords
    {
      get
      {
        // Trailing spaces of the config keywords are trimmed before the state keywords are
        // appended with no separator. For example, "car 12  " plus " moving" gives "car 12
        // moving".
        return SXMConfig.SearchKeywords.TrimEnd(new char[] { ' ' }) +
          SXMState.SearchKeywords;            
      }
    }

    public virtual SXMWatchedDeviceState SXMState
    {
      get
      {
        lock (syncObj)
        {
          return _state ?? (_state = new SXMWatchedDeviceState());
        }
      }
      set
      {
        lock (syncObj)
        {
          _state = value;
        }
      }
    }





    private SXMWatchedDeviceConfig _config;
    public virtual SXMWatchedDeviceConfig SXMConfig
    {
      get
      {
        lock (syncObj)
        {
          return _config ?? (_config = new SXMWatchedDeviceConfig());
        }
      }
      set
      {
        lock (syncObj)
        {
          // A null value is replaced by a new config. Unlike SXMState, whose setter stores null
          // and relies on its getter, the field here is never null.
          if (value != null)
          {
            _config = value;
          }
          else
          {
            _config = new SXMWatchedDeviceConfig();
          }
        }
      }
    }


    public override WatchedDeviceState State
    {
      // This returns the same instance as SXMState, seen through the base type.
      get { return SXMState; }
    }

    public override WatchedDeviceConfig Config
    {
      get { return SXMConfig; }
    }

    public override bool IsEngineCounterOn
    {
      get
      {
        // Inputs 2 to 6 are checked in order, and the first one that is both flagged as engine
        // counter and active gives true. For example, In2 flagged but inactive and In3 flagged and
        // active gives true. Inputs 1, 7 and 8 are never checked.
        if ((SXMConfig.In2IsEngineCounter == true) && (SXMState.In2Active == true))
        {
          return true;
        }
        if ((SXMConfig.In3IsEngineCounter == true) && (SXMState.In3Active == true))
        {
          return true;
        }
        if ((SXMConfig.In4IsEngineCounter == true) && (SXMState.In4Active == true))
        {
          return true;
        }
        if ((SXMConfig.In5IsEngineCounter == true) && (SXMState.In5Active == true))
        {
          return true;
        }
        if ((SXMConfig.In6IsEngineCounter == true) && (SXMState.In6Active == true))
        {
          return true;
        }
        return false;
      }
    }

    public override string InputDescription(byte extInputIndex)
    {
      // Indexes 1 to 8 map to their config descriptions; 0 and anything above 8 give "-".
      switch (extInputIndex)
      {
        case 1: return SXMConfig.Input1Description;
        case 2: return SXMConfig.Input2Description;
        case 3: return SXMConfig.Input3Description;
        case 4: return SXMConfig.Input4Description;
        case 5: return SXMConfig.Input5Description;
        case 6: return SXMConfig.Input6Description;
        case 7: return SXMConfig.Input7Description;
        case 8: return SXMConfig.Input8Description;
        default: return "-";
      }
    }

  }

}
