/*
 * Decides whether a watched device's reported position lies within one of up to five configured
 * base station zones, and which one. The public InsideBaseStation method switches on the state's
 * DeviceType and hands off to one of five private checks. Those checks differ only in where the
 * coordinates sit on the state object. Each needs both coordinates, then tests stations 1 to 5 in
 * order through the injected geodetic tools, compares the returned distance with that station's
 * radius, and stops at the first hit. The only shared state is the geodetic tools instance fixed
 * at construction.
 */
using System;
using Ixrazo.Utils.SysSIL.Portable.Geodesy.Interface;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.Interface.SILBL.Interface;

namespace Ixrazo.Control.Interface.SILBL
{
  /// <summary>
  /// Keeps no per-device data: configuration and position arrive as arguments on every call. The
  /// out index is 1 to 5 on a hit and -1 otherwise.
  /// </summary>
  public class BaseStationDetector : IBaseStationDetector
  {
    #region Properties
    #endregion



    #region Constructor and destructor
    /// <summary>
    /// Rejecting null here is what lets the detection methods call the geodetic tools field without
    /// testing it first.
    /// </summary>
    public BaseStationDetector(IGeodeticTools extGeodeticTools)
    {
      if (extGeodeticTools == null) { throw new ArgumentNullException("extGeodeticTools"); }
      geodeticTools = extGeodeticTools;
    }
    #endregion


    #region Methods
    /// <summary>
    /// Returns true only when the state carries both coordinates and is within at least one valid
    /// station's radius. The out index is the station's number, counted from 1, not a zero-based
    /// position.
    /// </summary>
    public bool InsideBaseStation
    (
      WatchedDeviceConfig extCfg,
      IWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      // A null config or state gives false and -1 instead of an exception.
      if(extCfg != null && extState != null)
      {
        // The casts below use as, so a state whose runtime type does not match its DeviceType
        // reaches the private method as null. That method then returns false and -1.
        switch(extState.DeviceType)
        {
          // Cytedor and SXMxx states carry the coordinates directly, LevelGC_072 states carry them
          // in GPSPosition, and KKMicro and the Universal family carry them in Position. Each case
          // casts to the interface that holds them.
          case Control.InterfaceSIL.WatchedDeviceType.Cytedor:
            return InsideBaseStation_Cytedor(extCfg, extState as ICytedorWatchedDeviceState, out extBaseStationIndex);
          case Control.InterfaceSIL.WatchedDeviceType.KKMicro:
            return InsideBaseStation_KKMicro(extCfg, extState as IKKMWatchedDeviceState, out extBaseStationIndex);
          case Control.InterfaceSIL.WatchedDeviceType.LevelGC_072:
            return InsideBaseStation_LevelGC_072(extCfg, extState as ILevelWatchedDeviceState, out extBaseStationIndex);
          case Control.InterfaceSIL.WatchedDeviceType.SXMxx:
            return InsideBaseStation_SXMxx(extCfg, extState as ISXMWatchedDeviceState, out extBaseStationIndex);
          // Universal, Profit and ATM1000 are all cast to IUniversalWatchedDeviceState and so
          // share one check.
          case Control.InterfaceSIL.WatchedDeviceType.Universal:
          case Control.InterfaceSIL.WatchedDeviceType.Profit:
          case Control.InterfaceSIL.WatchedDeviceType.ATM1000:
            return InsideBaseStation_Universal(extCfg, extState as IUniversalWatchedDeviceState, out extBaseStationIndex);
          // Any other device type is not checked and is reported as outside with index -1.
          default:
            extBaseStationIndex = -1;
            return false;
        }// switch
      }
      else
      {
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation
    #endregion


    #region Internal methods
    /// <summary>
    /// Its matching logic is the same line for line as the other four checks, so a change to the
    /// matching rules has to be repeated in each of them.
    /// </summary>
    private bool InsideBaseStation_LevelGC_072
    (
      WatchedDeviceConfig extCfg,
      ILevelWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      if(extCfg != null && extState != null)
      {
        // Both coordinates are required. With a latitude but no longitude, for example, the method
        // ends here with false and -1 before any distance is computed.
        if(!extState.GPSPosition.LatitudeMs.HasValue) { extBaseStationIndex = -1; return false; }
        if(!extState.GPSPosition.LongitudeMs.HasValue) { extBaseStationIndex = -1; return false; }        

        // A station is considered only when its Valid flag is set. A disabled slot is skipped
        // without reading its coordinates or radius.
        if(extCfg.BaseStation1_Valid)
        {
          // Both points get the same DEFAULT_HEIGHT_CM, so only their latitude and longitude
          // values differ. The comparison is inclusive: a returned distance exactly equal to
          // BaseStation1_DistanceM counts as inside.
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.GPSPosition.LatitudeMs.Value,
            extState.GPSPosition.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation1_LatitudeMs,
            extCfg.BaseStation1_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation1_DistanceM)
          {
            // Returning at the first hit gives lower-numbered stations priority where zones
            // overlap. Example: station 1 has radius 500 and the device is 800 away, so station 1
            // is skipped. Station 2 has radius 1000, so 800 <= 1000 gives true with index 2, even
            // if station 3 is closer.
            extBaseStationIndex = 1;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation2_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.GPSPosition.LatitudeMs.Value,
            extState.GPSPosition.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation2_LatitudeMs,
            extCfg.BaseStation2_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation2_DistanceM)
          {
            extBaseStationIndex = 2;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation3_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.GPSPosition.LatitudeMs.Value,
            extState.GPSPosition.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation3_LatitudeMs,
            extCfg.BaseStation3_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation3_DistanceM)
          {
            extBaseStationIndex = 3;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation4_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.GPSPosition.LatitudeMs.Value,
            extState.GPSPosition.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation4_LatitudeMs,
            extCfg.BaseStation4_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation4_DistanceM)
          {
            extBaseStationIndex = 4;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation5_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.GPSPosition.LatitudeMs.Value,
            extState.GPSPosition.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation5_LatitudeMs,
            extCfg.BaseStation5_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation5_DistanceM)
          {
            extBaseStationIndex = 5;
            return true;
          } // if        
        } // if

        // No base station location is nearby the current Location
        extBaseStationIndex = -1;
        // Reached when every valid station was too far away, or when no station was valid at all,
        // such as a config with all five flags cleared.
        return false;
      }
      else
      {
        // Also reached when the as cast in InsideBaseStation yielded null for a mismatched state
        // type.
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation_LevelGC_072


    /// <summary>
    /// Serves three device types from the dispatcher, so a change here affects Universal, Profit
    /// and ATM1000 alike.
    /// </summary>
    private bool InsideBaseStation_Universal
    (
      WatchedDeviceConfig extCfg,
      IUniversalWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      if(extCfg != null && extState != null)
      {
        // A Position without a latitude ends the check as outside, whatever the stations are.
        if(!extState.Position.LatitudeMs.HasValue) { extBaseStationIndex = -1; return false; }
        if(!extState.Position.LongitudeMs.HasValue) { extBaseStationIndex = -1; return false; }        

        if(extCfg.BaseStation1_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation1_LatitudeMs,
            extCfg.BaseStation1_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation1_DistanceM)
          {
            extBaseStationIndex = 1;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation2_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation2_LatitudeMs,
            extCfg.BaseStation2_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation2_DistanceM)
          {
            extBaseStationIndex = 2;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation3_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation3_LatitudeMs,
            extCfg.BaseStation3_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation3_DistanceM)
          {
            extBaseStationIndex = 3;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation4_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation4_LatitudeMs,
            extCfg.BaseStation4_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation4_DistanceM)
          {
            extBaseStationIndex = 4;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation5_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation5_LatitudeMs,
            extCfg.BaseStation5_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation5_DistanceM)
          {
            extBaseStationIndex = 5;
            return true;
          } // if        
        } // if

        // No base station location is nearby the current Location
        extBaseStationIndex = -1;
        return false;
      }
      else
      {
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation_Universal


    /// <summary>
    /// The SXM state holds its nullable coordinates itself rather than in a nested position member,
    /// so the checks read them straight from extState.
    /// </summary>
    private bool InsideBaseStation_SXMxx
    (
      WatchedDeviceConfig extCfg,
      ISXMWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      if(extCfg != null && extState != null)
      {
        // Both values must be present before any of the five stations is tried.
        if(!extState.LatitudeMs.HasValue) { extBaseStationIndex = -1; return false; }
        if(!extState.LongitudeMs.HasValue) { extBaseStationIndex = -1; return false; }        

        if(extCfg.BaseStation1_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation1_LatitudeMs,
            extCfg.BaseStation1_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation1_DistanceM)
          {
            extBaseStationIndex = 1;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation2_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation2_LatitudeMs,
            extCfg.BaseStation2_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation2_DistanceM)
          {
            extBaseStationIndex = 2;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation3_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation3_LatitudeMs,
            extCfg.BaseStation3_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation3_DistanceM)
          {
            extBaseStationIndex = 3;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation4_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation4_LatitudeMs,
            extCfg.BaseStation4_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation4_DistanceM)
          {
            extBaseStationIndex = 4;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation5_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation5_LatitudeMs,
            extCfg.BaseStation5_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation5_DistanceM)
          {
            extBaseStationIndex = 5;
            return true;
          } // if        
        } // if

        // No base station location is nearby the current Location
        extBaseStationIndex = -1;
        return false;
      }
      else
      {
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation_SXMxx

    /// <summary>
    /// Same first-match order 1 to 5; the Cytedor state exposes its coordinates directly.
    /// </summary>
    private bool InsideBaseStation_Cytedor
    (
      WatchedDeviceConfig extCfg,
      ICytedorWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      if(extCfg != null && extState != null)
      {
        if(!extState.LatitudeMs.HasValue) { extBaseStationIndex = -1; return false; }
        if(!extState.LongitudeMs.HasValue) { extBaseStationIndex = -1; return false; }        

        if(extCfg.BaseStation1_Valid)
        {
          // A radius of 0 matches only when the returned distance is 0 or less. A negative radius
          // can never match, because the comparison is <=.
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation1_LatitudeMs,
            extCfg.BaseStation1_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation1_DistanceM)
          {
            extBaseStationIndex = 1;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation2_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation2_LatitudeMs,
            extCfg.BaseStation2_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation2_DistanceM)
          {
            extBaseStationIndex = 2;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation3_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation3_LatitudeMs,
            extCfg.BaseStation3_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation3_DistanceM)
          {
            extBaseStationIndex = 3;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation4_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation4_LatitudeMs,
            extCfg.BaseStation4_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation4_DistanceM)
          {
            extBaseStationIndex = 4;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation5_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.LatitudeMs.Value,
            extState.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation5_LatitudeMs,
            extCfg.BaseStation5_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation5_DistanceM)
          {
            extBaseStationIndex = 5;
            return true;
          } // if        
        } // if

        // No base station location is nearby the current Location
        extBaseStationIndex = -1;
        return false;
      }
      else
      {
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation_Cytedor

    /// <summary>
    /// Reads Position as the Universal check does, but through the KKMicro-specific state
    /// interface.
    /// </summary>
    private bool InsideBaseStation_KKMicro
    (
      WatchedDeviceConfig extCfg,
      IKKMWatchedDeviceState extState,
      out short extBaseStationIndex
    )
    {
      if(extCfg != null && extState != null)
      {
        // A missing latitude or longitude on Position ends the check with false and -1.
        if(!extState.Position.LatitudeMs.HasValue) { extBaseStationIndex = -1; return false; }
        if(!extState.Position.LongitudeMs.HasValue) { extBaseStationIndex = -1; return false; }        

        if(extCfg.BaseStation1_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation1_LatitudeMs,
            extCfg.BaseStation1_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation1_DistanceM)
          {
            extBaseStationIndex = 1;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation2_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation2_LatitudeMs,
            extCfg.BaseStation2_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation2_DistanceM)
          {
            extBaseStationIndex = 2;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation3_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation3_LatitudeMs,
            extCfg.BaseStation3_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation3_DistanceM)
          {
            extBaseStationIndex = 3;
            return true;
          } // if        
        } // if
        
        if(extCfg.BaseStation4_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation4_LatitudeMs,
            extCfg.BaseStation4_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation4_DistanceM)
          {
            extBaseStationIndex = 4;
            return true;
          } // if        
        } // if

        if(extCfg.BaseStation5_Valid)
        {
          if(geodeticTools.CalculateWGS84DistanceM
          (
            extState.Position.LatitudeMs.Value,
            extState.Position.LongitudeMs.Value,
            DEFAULT_HEIGHT_CM,
            extCfg.BaseStation5_LatitudeMs,
            extCfg.BaseStation5_LongitudeMs,
            DEFAULT_HEIGHT_CM) <= extCfg.BaseStation5_DistanceM)
          {
            extBaseStationIndex = 5;
            return true;
          } // if        
        } // if

        // No base station location is nearby the current Location
        extBaseStationIndex = -1;
        // -1 works as the "no station" marker because station numbers start at 1.
        return false;
      }
      else
      {
        extBaseStationIndex = -1;
        return false;
      } // if
    } // InsideBaseStation_KKMicro
    #endregion



    #region Fields
    /// <summary>
    /// Passed as the height of both points in every distance call, so changing it changes both ends
    /// of the measurement together.
    /// </summary>
    public const int DEFAULT_HEIGHT_CM = 20000;

    /// <summary>
    /// Assigned only in the constructor and never reassigned, so it stays non-null for the
    /// detector's lifetime.
    /// </summary>
    private IGeodeticTools geodeticTools;
    #endregion
  }
}
