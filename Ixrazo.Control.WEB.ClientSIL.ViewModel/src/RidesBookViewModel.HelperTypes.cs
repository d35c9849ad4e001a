using System;
using System.Windows;
using Ixrazo.Utils;
using Ixrazo.Utils.Silverlight.Interface;
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.SILBL;
using Ixrazo.Control.Interface.MILAVIK;
using Ixrazo.Control.WEB.ClientSIL.Interface;
using Ixrazo.Control.WEB.ClientSIL.ViewModel.Interface;
using System.ServiceModel;
using System.Windows.Controls;
using System.Windows.Media;
using Ixrazo.Utils.Silverlight;
using Autofac.Core;
using System.Windows.Browser;

namespace Ixrazo.Control.WEB.ClientSIL.ViewModel
{
  #region RidesBookViewModel 

  public partial class RidesBookViewModel :
    ViewModelBase, IRidesBookControlViewModel,
    AsyncDataPagedCollectionView<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>.IAsyncPagedDataProvider<LevelWatchedDeviceStateArchive, AsyncPagedDataProvider_Resolver_CANReportChartData>,
    Interface.IRidesBookDayDataInfoProvider,
    IReinitializable
  {
    #region Enums

    /// <summary>
    /// Two export modes stored in a byte, with COMMON as the zero default.
    /// </summary>
    private enum ExportMode : byte { COMMON = 0, BULK = 1 }

    #endregion

    #region AsyncPagedDataProvider_Resolver_DeviceFuelDataRecord

    /// <summary>
    /// Returns the device's ID unchanged, as do GetDeviceID2 to GetDeviceID7, which have the same
    /// body; a null device throws NullReferenceException.
    /// </summary>
    static Guid GetDeviceID1(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID2(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID3(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID4(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID5(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID6(WatchedDevice d)
    {
      return d.ID;
    }

    static Guid GetDeviceID7(WatchedDevice d)
    {
      return d.ID;
    }

    #endregion
  }

  #endregion

  #region AsyncPagedDataProvider_Resolver_CANReportChartData

  /// <summary>
  /// Has no members; RidesBookViewModel passes it as the second type argument to the paged
  /// collection view and to that view's provider interface, which it implements.
  /// </summary>
  public class AsyncPagedDataProvider_Resolver_CANReportChartData
  {
  }

  #endregion

  #region Brush factory

  /// <summary>
  /// Builds every brush once in the constructor and hands out the same shared instances from
  /// RidesGridBackground and MonthsGridBackground, so callers must not modify a returned brush.
  /// </summary>
  public class RideStateBrushFactory : IRideStateBrushFactory
  {
    private SolidColorBrush rideBackgroundBrush_Any = null;
    private SolidColorBrush rideBackgroundBrush_EngineCounterInsideRide = null;
    private SolidColorBrush rideBackgroundBrush_FuelTankLevelDeltaOutOfRange = null;
    /// <summary>
    /// The constructor replaces this initial gradient with the two-stop one built from the
    /// engine-counter and fuel-delta colors.
    /// </summary>
    private LinearGradientBrush rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRange = new LinearGradientBrush();
    private SolidColorBrush rideBackgroundBrush_BusinessRide = null;
    private SolidColorBrush rideBackgroundBrush_SecondDate = null;
    private SolidColorBrush monthsBackgroundBrush_EconomySuper = null;
    private SolidColorBrush monthsBackgroundBrush_EconomyOK = null;
    private SolidColorBrush monthsBackgroundBrush_EconomyBad = null;

    public RideStateBrushFactory()
    {
      rideBackgroundBrush_Any = new SolidColorBrush(Colors.Transparent);

      Color rideBackgroundBrush_EngineCounterInsideRideColor = new Color() { A = 0xFF, R = 0xFF, G = 0xA5, B = 0x00 };
      rideBackgroundBrush_EngineCounterInsideRide = new SolidColorBrush(rideBackgroundBrush_EngineCounterInsideRideColor);
      Color rideBackgroundBrush_FuelTankLevelDeltaOutOfRangeColor = new Color() { A = 0x72, R = 0x00, G = 0x00, B = 0xFF };
      rideBackgroundBrush_FuelTankLevelDeltaOutOfRange = new SolidColorBrush(rideBackgroundBrush_FuelTankLevelDeltaOutOfRangeColor);

      GradientStopCollection rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRangeCollection = new GradientStopCollection();
      rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRangeCollection.Add(new GradientStop() { Color = rideBackgroundBrush_EngineCounterInsideRideColor, Offset = 0.0 });
      rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRangeCollection.Add(new GradientStop() { Color = rideBackgroundBrush_FuelTankLevelDeltaOutOfRangeColor, Offset = 1.0 });
      // The stops run from the engine-counter color at offset 0 to the fuel-delta color at offset
      // 1, laid along a 90-degree angle, so a ride with both conditions shows both colors.
      rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRange = new LinearGradientBrush(rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRangeCollection, 90);


      Color rideBackgroundBrush_BusinessRideColor = new Color() { A = 0x72, R = 0x00, G = 0x80, B = 0x00 };
      rideBackgroundBrush_BusinessRide = new SolidColorBrush(rideBackgroundBrush_BusinessRideColor);

      Color rideBackgroundBrush_SecondDateColor = new Color() { A = 0xB2, R = 0xC3, G = 0xC3, B = 0xC3 };
      rideBackgroundBrush_SecondDate = new SolidColorBrush(rideBackgroundBrush_SecondDateColor);


      // Color is a struct, so setting A on this copy changes only the local value and leaves
      // Colors.Green as it is.
      Color monthsBackgroundBrush_EconomySuperColor = Colors.Green;
      monthsBackgroundBrush_EconomySuperColor.A = 0x72;
      monthsBackgroundBrush_EconomySuper = new SolidColorBrush(monthsBackgroundBrush_EconomySuperColor);

      monthsBackgroundBrush_EconomyOK = new SolidColorBrush(Colors.Transparent);

      // As with green above, only the local copy of Colors.Red gets the new alpha.
      Color monthsBackgroundBrush_EconomyBadColor = Colors.Red;
      monthsBackgroundBrush_EconomyBadColor.A = 0x72;
      monthsBackgroundBrush_EconomyBad = new SolidColorBrush(monthsBackgroundBrush_EconomyBadColor);
    }

    /// <summary>
    /// Picks a row brush by fixed priority: both flags set gives the gradient; engine counter alone
    /// gives the date coloring if supplied, otherwise its own color; fuel delta alone gives its
    /// color; neither gives the date coloring, then the business color, then transparent.
    /// </summary>
    public object RidesGridBackground(
      bool extEngineCounterInsideRide,
      bool extFuelTankLevelDeltaOutOfRange,
      RideType extRideType,
      bool? extFirstRideForColorByDate)
    {
      if (extEngineCounterInsideRide)
      {
        // background_colored_gradient
        if (extFuelTankLevelDeltaOutOfRange)
          return rideBackgroundBrush_EngineCounterInsideRide_FuelTankLevelDeltaOutOfRange;
      }
      // Reached with the engine flag set only when the fuel flag is false, so the date coloring
      // wins over the plain engine-counter color; true picks the business brush and false picks
      // the second-date brush.
      if (extEngineCounterInsideRide)
      {
        if (extFirstRideForColorByDate != null)
        {
          if (extFirstRideForColorByDate.Value == true)
            return rideBackgroundBrush_BusinessRide;
          else
            return rideBackgroundBrush_SecondDate;
        }
        else
          return rideBackgroundBrush_EngineCounterInsideRide;
      }
      else
      {
        // With the engine flag clear, the fuel-delta color wins over any date coloring or ride
        // type.
        if (extFuelTankLevelDeltaOutOfRange)
          return rideBackgroundBrush_FuelTankLevelDeltaOutOfRange;
      }
      // Neither flag is set here; a non-null date flag still wins over the ride type.
      if (extFirstRideForColorByDate != null)
      {
        if (extFirstRideForColorByDate.Value == true)
          return rideBackgroundBrush_BusinessRide;
        else
          return rideBackgroundBrush_SecondDate;
      }
      else
      {
        if (extRideType == RideType.BUSINESS)
          return rideBackgroundBrush_BusinessRide;
        else
          return rideBackgroundBrush_Any;
      }
    }

    /// <summary>
    /// Rates a month's average consumption against two limits in L/100km: below limit 1 gives the
    /// Super brush, below limit 2 gives OK, and anything else gives Bad. For example, with limits 6
    /// and 8, a CAN average of 7.2 gives OK and 8.0 gives Bad.
    /// </summary>
    public object MonthsGridBackground(
      float? extCAN_FuelConsumptionAverageL100km,
      double? extReceiptsRegister_FuelConsumptionAverageL100km,
      double extEconomyFuelConsumptionLimit1_L100km,
      double extEconomyFuelConsumptionLimit2_L100km)
    {
      // If either limit is zero or negative, the rating is turned off and every month gets the
      // transparent OK brush.
      if (extEconomyFuelConsumptionLimit1_L100km > 0.0 && extEconomyFuelConsumptionLimit2_L100km > 0.0)
      {
        // The CAN average is used first, and the receipts average only when the CAN value is null.
        if (extCAN_FuelConsumptionAverageL100km != null)
        {
          if (extCAN_FuelConsumptionAverageL100km.Value < extEconomyFuelConsumptionLimit1_L100km)
            return monthsBackgroundBrush_EconomySuper;
          if (extCAN_FuelConsumptionAverageL100km.Value < extEconomyFuelConsumptionLimit2_L100km)
            return monthsBackgroundBrush_EconomyOK;
          return monthsBackgroundBrush_EconomyBad;
        }
        else
        {
          if (extReceiptsRegister_FuelConsumptionAverageL100km != null)
          {
            // A null nullable compare is always false, but that case is excluded by the null check
            // above.
            if (extReceiptsRegister_FuelConsumptionAverageL100km < extEconomyFuelConsumptionLimit1_L100km)
              return monthsBackgroundBrush_EconomySuper;
            if (extReceiptsRegister_FuelConsumptionAverageL100km < extEconomyFuelConsumptionLimit2_L100km)
              return monthsBackgroundBrush_EconomyOK;
            return monthsBackgroundBrush_EconomyBad;
          }
          // With no average from either source, the month stays neutral.
          return monthsBackgroundBrush_EconomyOK;
        }
      }
      return monthsBackgroundBrush_EconomyOK;
    }
  }

  #endregion

  #region SearchableMapDevice

  /// <summary>
  /// Adds a keyword string for searching to a MapDevice; construction passes the dispatcher and
  /// device ID straight to the base.
  /// </summary>
  public class SearchableMapDevice : MapDevice
  {
    private string _searchKeywords = null;

    public SearchableMapDevice(IUIDispatcher extUIDispatcher, Guid extDeviceID) : base(extUIDispatcher, extDeviceID)
    {
    }


    public virtual string SearchKeywords
    {
      get
      {
        // Null is turned into an empty string on read, so callers can match against the result
        // without a null check. A null set is stored as is, and the next read replaces it with an
        // empty string.
        if (_searchKeywords == null)
          _searchKeywords = string.Empty;
        return _searchKeywords;
      }
      set
      {
        _searchKeywords = value;
      }
    }
  }

  #endregion
}
