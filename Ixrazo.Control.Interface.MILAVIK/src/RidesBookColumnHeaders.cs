/*
 * Supplies the localized header texts for the columns of several rides-book grids: individual
 * rides, days, months, engine counters, rides through a state, rides through a state per day, and
 * per-state sums. Every header is a read-only property that looks up a string on Catalog each time
 * it is read. Two settable properties steer the choice: Units switches distance, speed and fuel
 * headers between imperial and metric wording, and ZonesActive switches some state-grid headers
 * between zone and country wording. Nothing is cached, so set Units and ZonesActive before reading
 * the headers; a header read earlier is not refreshed when either value changes later.
 */
using Ixrazo.Control.InterfaceSIL;
using Ixrazo.Control.Interface.MILAVIK.Resources;

namespace Ixrazo.Control.Interface.MILAVIK
{
    /// <summary>
    /// Works only as a provider of header strings through IRidesBookColumnHeaders; it formats or
    /// converts no data values, so a unit change here alters only the caption text. The Rides, Days
    /// and Months headers are virtual and can be overridden one by one in a derived class, while
    /// the EngineCounters and state grids' headers are not virtual and cannot be.
    /// </summary>
    public class RidesBookColumnHeaders : Ixrazo.Control.Interface.MILAVIK.Interface.IRidesBookColumnHeaders
    {
        /// <summary>
        /// Read by every unit-dependent getter below, each of which compares it only to
        /// SupportedUnits.Imperial. Imperial picks the mile, gallon, mpg or mph text; any other
        /// value, including the enum's default, picks the metric text. For example, with Units =
        /// Imperial, RidesBook_Rides_Column8Header returns GridColumn_RidesBook_MileLength, and
        /// with any other value it returns GridColumn_RidesBook_KmLength.
        /// </summary>
        public SupportedUnits Units { get; set; }
        /// <summary>
        /// Read only by the RidesThroughState column 0 header and the RideThroughStateSums column 0
        /// and column 1 headers. It defaults to false, so unless it is set those headers use
        /// country wording.
        /// </summary>
        public bool ZonesActive { get; set; }


        /// <summary>
        /// The ride headers run from Column0 to Column41. Each getter reads Catalog afresh on every
        /// access, so the returned text is whatever Catalog gives at that moment, for instance
        /// after a culture change. Date, time, place, driver and ride-type headers carry no unit
        /// and never look at Units.
        /// </summary>
        public virtual string RidesBook_Rides_Column0Header { get { return Catalog.GridColumn_RidesBook_BeginDate; } }
        public virtual string RidesBook_Rides_Column1Header { get { return Catalog.GridColumn_RidesBook_BeginTime; } }
        public virtual string RidesBook_Rides_Column2Header { get { return Catalog.GridColumn_RidesBook_BeginPlace; } }
        public virtual string RidesBook_Rides_Column3Header { get { return Catalog.GridColumn_RidesBook_EndDate; } }
        public virtual string RidesBook_Rides_Column4Header { get { return Catalog.GridColumn_RidesBook_EndTime; } }
        public virtual string RidesBook_Rides_Column5Header { get { return Catalog.GridColumn_RidesBook_EndPlace; } }
        public virtual string RidesBook_Rides_Column6Header { get { return Catalog.GridColumn_RidesBook_DriverName; } }
        public virtual string RidesBook_Rides_Column7Header { get { return Catalog.GridColumn_RidesBook_RideType; } }
        /// <summary>
        /// First unit-dependent ride header. The ternary covers only two outcomes, Imperial or
        /// everything else, so a new member added to SupportedUnits would fall through to the
        /// metric text.
        /// </summary>
        public virtual string RidesBook_Rides_Column8Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_MileLength : Catalog.GridColumn_RidesBook_KmLength; } }
        public virtual string RidesBook_Rides_Column9Header { get { return Catalog.GridColumn_RidesBook_TimeLength; } }
        public virtual string RidesBook_Rides_Column10Header { get { return Catalog.GridColumn_RidesBook_StandingTime; } }
        public virtual string RidesBook_Rides_Column11Header { get { return Catalog.GridColumn_RidesBook_InMotionTime; } }
        public virtual string RidesBook_Rides_Column12Header { get { return Catalog.GridColumn_RidesBook_TimeToNextRide; } }
        /// <summary>
        /// The begin and end mileage headers (13 and 14) and the tacho length header (15) switch
        /// between Mi and Km texts in the same way as the ride length.
        /// </summary>
        public virtual string RidesBook_Rides_Column13Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_BeginMileageMi : Catalog.GridColumn_RidesBook_BeginMileageKm; } }
        public virtual string RidesBook_Rides_Column14Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_EndMileageMi : Catalog.GridColumn_RidesBook_EndMileageKm; } }
        public virtual string RidesBook_Rides_Column15Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_MileLengthByTacho : Catalog.GridColumn_RidesBook_KmLengthByTacho; } }
        /// <summary>
        /// Average speed (16) and maximum speed (17) switch between MpH and KmH texts.
        /// </summary>
        public virtual string RidesBook_Rides_Column16Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_SpeedAverageMpH : Catalog.GridColumn_RidesBook_SpeedAverageKmH; } }
        public virtual string RidesBook_Rides_Column17Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_SpeedMaxMpH : Catalog.GridColumn_RidesBook_SpeedMaxKmH; } }
        /// <summary>
        /// Ride reason has no unit, so it is fixed whatever Units holds.
        /// </summary>
        public virtual string RidesBook_Rides_Column18Header { get { return Catalog.GridColumn_RidesBook_RideReason; } }

        /// <summary>
        /// Headers 19 to 29 belong to the CAN-sourced values: tacho readings, distance, fuel
        /// totals, averages and tank levels. Each follows the Imperial-or-metric rule.
        /// </summary>
        public virtual string RidesBook_Rides_Column19Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_BeginCAN_TachoMi : Catalog.GridColumn_RidesBook_BeginCAN_TachoKm; } }
        public virtual string RidesBook_Rides_Column20Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_EndCAN_TachoMi : Catalog.GridColumn_RidesBook_EndCAN_TachoKm; } }
        public virtual string RidesBook_Rides_Column21Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_MileLengthByCAN : Catalog.GridColumn_RidesBook_KmLengthByCAN; } }
        /// <summary>
        /// Total fuel is captioned in Gal or L. The average in 23 is captioned either as MpG,
        /// distance per volume, or as L100km, volume per distance. Only the caption text differs
        /// here.
        /// </summary>
        public virtual string RidesBook_Rides_Column22Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_CAN_FuelConsumptionTotalGal : Catalog.GridColumn_RidesBook_CAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Rides_Column23Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_CAN_FuelConsumptionAverageMpG : Catalog.GridColumn_RidesBook_CAN_FuelConsumptionAverageL100km; } }
        /// <summary>
        /// Hourly consumption uses GalH versus LH, distinct from the per-distance average in the
        /// column before.
        /// </summary>
        public virtual string RidesBook_Rides_Column24Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_CAN_FuelConsumptionAverageGalH : Catalog.GridColumn_RidesBook_CAN_FuelConsumptionAverageLH; } }
        public virtual string RidesBook_Rides_Column25Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_BeginCAN_FuelConsumptionTotalGal : Catalog.GridColumn_RidesBook_BeginCAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Rides_Column26Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_EndCAN_FuelConsumptionTotalGal : Catalog.GridColumn_RidesBook_EndCAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Rides_Column27Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_BeginCAN_FuelTankLevelGal : Catalog.GridColumn_RidesBook_BeginCAN_FuelTankLevelL; } }
        public virtual string RidesBook_Rides_Column28Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_EndCAN_FuelTankLevelGal : Catalog.GridColumn_RidesBook_EndCAN_FuelTankLevelL; } }
        public virtual string RidesBook_Rides_Column29Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_CAN_FuelTankLevelDeltaGal : Catalog.GridColumn_RidesBook_CAN_FuelTankLevelDeltaL; } }
        /// <summary>
        /// The weight header always returns the Kg text and ignores Units, so it does not change
        /// with the imperial setting.
        /// </summary>
        public virtual string RidesBook_Rides_Column30Header { get { return Catalog.GridColumn_RidesBook_CAN_WeightKg; } }
        /// <summary>
        /// Headers 31 and 33 to 37 (RPM under load and the cruise control, idle, braking, parking
        /// brake and engine counter times) are fixed texts. Column 32, the CAN moving speed
        /// average, switches between MpH and KmH.
        /// </summary>
        public virtual string RidesBook_Rides_Column31Header { get { return Catalog.GridColumn_RidesBook_CAN_AverageRPMwithLoad; } }
        public virtual string RidesBook_Rides_Column32Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_CAN_MovingSpeedAverageMpH : Catalog.GridColumn_RidesBook_CAN_MovingSpeedAverageKmH; } }
        public virtual string RidesBook_Rides_Column33Header { get { return Catalog.GridColumn_RidesBook_CAN_CruiseControlTotalTime; } }
        public virtual string RidesBook_Rides_Column34Header { get { return Catalog.GridColumn_RidesBook_CAN_IdleTotalTime; } }
        public virtual string RidesBook_Rides_Column35Header { get { return Catalog.GridColumn_RidesBook_CAN_BrakingTotalTime; } }
        public virtual string RidesBook_Rides_Column36Header { get { return Catalog.GridColumn_RidesBook_CAN_ParkingBrakeTotalTime; } }
        public virtual string RidesBook_Rides_Column37Header { get { return Catalog.GridColumn_RidesBook_CAN_EngineCounterTime; } }
        /// <summary>
        /// Columns 38 to 41 are fuel headers outside the CAN group. Column 38 is the tank delta
        /// from fuel accounting receipts. Columns 39 to 41 mirror the CAN fuel total and the two
        /// averages, and follow the same Gal/L, MpG/L100km and GalH/LH switching.
        /// </summary>
        public virtual string RidesBook_Rides_Column38Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_FuelAccountingReceipt_FuelTankLevelDeltaGal : Catalog.GridColumn_RidesBook_FuelAccountingReceipt_FuelTankLevelDeltaL; } }
        public virtual string RidesBook_Rides_Column39Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_FuelConsumptionTotalGal : Catalog.GridColumn_RidesBook_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Rides_Column40Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_FuelConsumptionAverageMpG : Catalog.GridColumn_RidesBook_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Rides_Column41Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesBook_FuelConsumptionAverageGalH : Catalog.GridColumn_RidesBook_FuelConsumptionAverageLH; } }

        /// <summary>
        /// The day-grid headers run from Column0 to Column38 and read the GridColumn_Days entries.
        /// A day has a single date header, where the ride grid has separate begin and end dates.
        /// </summary>
        public virtual string RidesBook_Days_Column0Header { get { return Catalog.GridColumn_Days_Date; } }
        public virtual string RidesBook_Days_Column1Header { get { return Catalog.GridColumn_Days_BeginTime; } }
        public virtual string RidesBook_Days_Column2Header { get { return Catalog.GridColumn_Days_BeginPlace; } }
        public virtual string RidesBook_Days_Column3Header { get { return Catalog.GridColumn_Days_EndTime; } }
        public virtual string RidesBook_Days_Column4Header { get { return Catalog.GridColumn_Days_EndPlace; } }
        /// <summary>
        /// Length headers come in total, business and private versions (columns 5 to 10). Each
        /// distance header switches Mile/Km, while the paired time-length headers are fixed.
        /// </summary>
        public virtual string RidesBook_Days_Column5Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLength : Catalog.GridColumn_Days_KmLength; } }
        public virtual string RidesBook_Days_Column6Header { get { return Catalog.GridColumn_Days_TimeLength; } }
        public virtual string RidesBook_Days_Column7Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLengthBusiness : Catalog.GridColumn_Days_KmLengthBusiness; } }
        public virtual string RidesBook_Days_Column8Header { get { return Catalog.GridColumn_Days_TimeLengthBusiness; } }
        public virtual string RidesBook_Days_Column9Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLengthPrivate : Catalog.GridColumn_Days_KmLengthPrivate; } }
        public virtual string RidesBook_Days_Column10Header { get { return Catalog.GridColumn_Days_TimeLengthPrivate; } }
        /// <summary>
        /// Speed headers switch Mph/KmH. Note that the Days entries use the Mph spelling, where the
        /// ride grid uses MpH.
        /// </summary>
        public virtual string RidesBook_Days_Column11Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_SpeedAverageMph : Catalog.GridColumn_Days_SpeedAverageKmH; } }
        public virtual string RidesBook_Days_Column12Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_SpeedMaxMph : Catalog.GridColumn_Days_SpeedMaxKmH; } }
        /// <summary>
        /// Columns 13 to 18 are the fuel total and average headers in the order total, business,
        /// private, as Total/Average pairs. Each chooses Gal or L and MpG or L100km by Units.
        /// </summary>
        public virtual string RidesBook_Days_Column13Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionTotalGal : Catalog.GridColumn_Days_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Days_Column14Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionAverageMpG : Catalog.GridColumn_Days_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Days_Column15Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionTotalGal_BUSINESS : Catalog.GridColumn_Days_FuelConsumptionTotalL_BUSINESS; } }
        public virtual string RidesBook_Days_Column16Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionAverageMpG_BUSINESS : Catalog.GridColumn_Days_FuelConsumptionAverageL100km_BUSINESS; } }
        public virtual string RidesBook_Days_Column17Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionTotalGal_PRIVATE : Catalog.GridColumn_Days_FuelConsumptionTotalL_PRIVATE; } }
        public virtual string RidesBook_Days_Column18Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionAverageMpG_PRIVATE : Catalog.GridColumn_Days_FuelConsumptionAverageL100km_PRIVATE; } }

        /// <summary>
        /// Columns 19 to 34 are the CAN-sourced day headers: tacho begin and end, CAN distance with
        /// business and private splits, CAN fuel totals and averages with the same splits, then
        /// tank levels and begin and end consumption counters. Every one of them consults Units.
        /// </summary>
        public virtual string RidesBook_Days_Column19Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_BeginCAN_TachoMi : Catalog.GridColumn_Days_BeginCAN_TachoKm; } }
        public virtual string RidesBook_Days_Column20Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_EndCAN_TachoMi : Catalog.GridColumn_Days_EndCAN_TachoKm; } }
        public virtual string RidesBook_Days_Column21Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLengthByCAN : Catalog.GridColumn_Days_KmLengthByCAN; } }
        public virtual string RidesBook_Days_Column22Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLengthByCAN_BUSINESS : Catalog.GridColumn_Days_KmLengthByCAN_BUSINESS; } }
        public virtual string RidesBook_Days_Column23Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_MileLengthByCAN_PRIVATE : Catalog.GridColumn_Days_KmLengthByCAN_PRIVATE; } }
        public virtual string RidesBook_Days_Column24Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionTotalGal : Catalog.GridColumn_Days_CAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Days_Column25Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionTotalGal_BUSINESS : Catalog.GridColumn_Days_CAN_FuelConsumptionTotalL_BUSINESS; } }
        public virtual string RidesBook_Days_Column26Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionTotalGal_PRIVATE : Catalog.GridColumn_Days_CAN_FuelConsumptionTotalL_PRIVATE; } }
        public virtual string RidesBook_Days_Column27Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionAverageMpG : Catalog.GridColumn_Days_CAN_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Days_Column28Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionAverageMpG_BUSINESS : Catalog.GridColumn_Days_CAN_FuelConsumptionAverageL100km_BUSINESS; } }
        public virtual string RidesBook_Days_Column29Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionAverageMpG_PRIVATE : Catalog.GridColumn_Days_CAN_FuelConsumptionAverageL100km_PRIVATE; } }
        public virtual string RidesBook_Days_Column30Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_BeginCAN_FuelTankLevelGal : Catalog.GridColumn_Days_BeginCAN_FuelTankLevelL; } }
        public virtual string RidesBook_Days_Column31Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_EndCAN_FuelTankLevelGal : Catalog.GridColumn_Days_EndCAN_FuelTankLevelL; } }
        public virtual string RidesBook_Days_Column32Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelTankLevelDeltaGal : Catalog.GridColumn_Days_CAN_FuelTankLevelDeltaL; } }
        public virtual string RidesBook_Days_Column33Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_BeginCAN_FuelConsumptionTotalGal : Catalog.GridColumn_Days_BeginCAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Days_Column34Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_EndCAN_FuelConsumptionTotalGal : Catalog.GridColumn_Days_EndCAN_FuelConsumptionTotalL; } }
        /// <summary>
        /// Standing time and time in motion are fixed texts.
        /// </summary>
        public virtual string RidesBook_Days_Column35Header { get { return Catalog.GridColumn_Days_StandingTime; } }
        public virtual string RidesBook_Days_Column36Header { get { return Catalog.GridColumn_Days_InMotionTime; } }
        /// <summary>
        /// Columns 37 and 38 hold the hourly averages, non-CAN and CAN, in GalH or LH.
        /// </summary>
        public virtual string RidesBook_Days_Column37Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_FuelConsumptionAverageGalH : Catalog.GridColumn_Days_FuelConsumptionAverageLH; } }
        public virtual string RidesBook_Days_Column38Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Days_CAN_FuelConsumptionAverageGalH : Catalog.GridColumn_Days_CAN_FuelConsumptionAverageLH; } }

        /// <summary>
        /// The registration number header is not part of the numbered sequence and has no index of
        /// its own. It never varies with Units or ZonesActive.
        /// </summary>
        public virtual string RidesBook_Months_ColumnRegNoHeader { get { return Catalog.GridColumn_Months_RegNo; } }
        /// <summary>
        /// Month and year are separate columns 0 and 1, followed by length and time totals with
        /// business and private splits (2 to 7), which switch Mile/Km for the distance headers
        /// only.
        /// </summary>
        public virtual string RidesBook_Months_Column0Header { get { return Catalog.GridColumn_Months_Month; } }
        public virtual string RidesBook_Months_Column1Header { get { return Catalog.GridColumn_Months_Year; } }
        public virtual string RidesBook_Months_Column2Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLength : Catalog.GridColumn_Months_KmLength; } }
        public virtual string RidesBook_Months_Column3Header { get { return Catalog.GridColumn_Months_TimeLength; } }
        public virtual string RidesBook_Months_Column4Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLengthBusiness : Catalog.GridColumn_Months_KmLengthBusiness; } }
        public virtual string RidesBook_Months_Column5Header { get { return Catalog.GridColumn_Months_TimeLengthBusiness; } }
        public virtual string RidesBook_Months_Column6Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLengthPrivate : Catalog.GridColumn_Months_KmLengthPrivate; } }
        public virtual string RidesBook_Months_Column7Header { get { return Catalog.GridColumn_Months_TimeLengthPrivate; } }
        /// <summary>
        /// The maximum speed header (8) comes before the average (9) here, the reverse of the ride
        /// and day grids.
        /// </summary>
        public virtual string RidesBook_Months_Column8Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_SpeedMaxMpH : Catalog.GridColumn_Months_SpeedMaxKmH; } }
        public virtual string RidesBook_Months_Column9Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_SpeedAverageMpH : Catalog.GridColumn_Months_SpeedAverageKmH; } }
        /// <summary>
        /// Per-day averages of the month: the distance header switches Mi/Km, and the time header
        /// in column 11 is fixed.
        /// </summary>
        public virtual string RidesBook_Months_Column10Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_LengthMiAveragePerDay : Catalog.GridColumn_Months_LengthKmAveragePerDay; } }
        public virtual string RidesBook_Months_Column11Header { get { return Catalog.GridColumn_Months_LengthTimeAveragePerDay; } }
        /// <summary>
        /// Columns 12 to 17 are fuel totals and averages in the order overall, business, private.
        /// The Catalog entries here use the Business and Private spelling rather than the
        /// upper-case suffixes of the other groups.
        /// </summary>
        public virtual string RidesBook_Months_Column12Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionTotalGal : Catalog.GridColumn_Months_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Months_Column13Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionAverageMpG : Catalog.GridColumn_Months_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Months_Column14Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionTotalGal_Business : Catalog.GridColumn_Months_FuelConsumptionTotalL_Business; } }
        public virtual string RidesBook_Months_Column15Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionAverageMpG_Business : Catalog.GridColumn_Months_FuelConsumptionAverageL100km_Business; } }
        public virtual string RidesBook_Months_Column16Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionTotalGal_Private : Catalog.GridColumn_Months_FuelConsumptionTotalL_Private; } }
        public virtual string RidesBook_Months_Column17Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionAverageMpG_Private : Catalog.GridColumn_Months_FuelConsumptionAverageL100km_Private; } }

        /// <summary>
        /// Columns 18 to 28 are the CAN month headers: tacho begin and end, CAN distance with
        /// splits, and CAN fuel totals and averages with splits. All follow the Imperial-or-metric
        /// rule.
        /// </summary>
        public virtual string RidesBook_Months_Column18Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_BeginCAN_TachoMi : Catalog.GridColumn_Months_BeginCAN_TachoKm; } }
        public virtual string RidesBook_Months_Column19Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_EndCAN_TachoMi : Catalog.GridColumn_Months_EndCAN_TachoKm; } }
        public virtual string RidesBook_Months_Column20Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLengthByCAN : Catalog.GridColumn_Months_KmLengthByCAN; } }
        public virtual string RidesBook_Months_Column21Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLengthByCAN_BUSINESS : Catalog.GridColumn_Months_KmLengthByCAN_BUSINESS; } }
        public virtual string RidesBook_Months_Column22Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_MileLengthByCAN_PRIVATE : Catalog.GridColumn_Months_KmLengthByCAN_PRIVATE; } }
        public virtual string RidesBook_Months_Column23Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionTotalGal : Catalog.GridColumn_Months_CAN_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Months_Column24Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionTotalGal_BUSINESS : Catalog.GridColumn_Months_CAN_FuelConsumptionTotalL_BUSINESS; } }
        public virtual string RidesBook_Months_Column25Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionTotalGal_PRIVATE : Catalog.GridColumn_Months_CAN_FuelConsumptionTotalL_PRIVATE; } }
        public virtual string RidesBook_Months_Column26Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionAverageMpG : Catalog.GridColumn_Months_CAN_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Months_Column27Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionAverageMpG_BUSINESS : Catalog.GridColumn_Months_CAN_FuelConsumptionAverageL100km_BUSINESS; } }
        public virtual string RidesBook_Months_Column28Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionAverageMpG_PRIVATE : Catalog.GridColumn_Months_CAN_FuelConsumptionAverageL100km_PRIVATE; } }

        /// <summary>
        /// Standing time and in-motion time come first, at columns 29 and 30, and are unit-free.
        /// </summary>
        public virtual string RidesBook_Months_Column29Header { get { return Catalog.GridColumn_Months_StandingTime; } }
        public virtual string RidesBook_Months_Column30Header { get { return Catalog.GridColumn_Months_InMotionTime; } }
        /// <summary>
        /// Columns 31 to 33 come from the receipts register: total, per-distance average and hourly
        /// average. Columns 34 and 35 are the non-CAN and CAN hourly averages. All of them switch
        /// units.
        /// </summary>
        public virtual string RidesBook_Months_Column31Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionTotalGal : Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionTotalL; } }
        public virtual string RidesBook_Months_Column32Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionAverageMpG : Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionAverageL100km; } }
        public virtual string RidesBook_Months_Column33Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionAverageGalH : Catalog.GridColumn_Months_ReceiptsRegister_FuelConsumptionAverageLH; } }
        public virtual string RidesBook_Months_Column34Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_FuelConsumptionAverageGalH : Catalog.GridColumn_Months_FuelConsumptionAverageLH; } }
        public virtual string RidesBook_Months_Column35Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_Months_CAN_FuelConsumptionAverageGalH : Catalog.GridColumn_Months_CAN_FuelConsumptionAverageLH; } }

        /// <summary>
        /// Engine counter headers 0 to 9: begin and end date and time and two time lengths, one
        /// plain and one calibrated, are fixed. The fuel totals (6 and 7) and distances (8 by GPS,
        /// 9 by CAN) switch units.
        /// </summary>
        public string RidesBook_EngineCounters_Column0Header { get { return Catalog.GridColumn_EngineCounters_BeginDate; } }
        public string RidesBook_EngineCounters_Column1Header { get { return Catalog.GridColumn_EngineCounters_BeginTime; } }
        public string RidesBook_EngineCounters_Column2Header { get { return Catalog.GridColumn_EngineCounters_EndDate; } }
        public string RidesBook_EngineCounters_Column3Header { get { return Catalog.GridColumn_EngineCounters_EndTime; } }
        public string RidesBook_EngineCounters_Column4Header { get { return Catalog.GridColumn_EngineCounters_TimeLength; } }
        public string RidesBook_EngineCounters_Column5Header { get { return Catalog.GridColumn_EngineCounters_TimeLengthCalibrated; } }
        public string RidesBook_EngineCounters_Column6Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_EngineCounters_FuelConsumptionTotalGal : Catalog.GridColumn_EngineCounters_FuelConsumptionTotalL; } }
        public string RidesBook_EngineCounters_Column7Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_EngineCounters_CAN_FuelConsumptionTotalGal : Catalog.GridColumn_EngineCounters_CAN_FuelConsumptionTotalL; } }
        /// <summary>
        /// The GPS distance and the CAN distance have separate headers, and each chooses its Mile
        /// or Km text on its own.
        /// </summary>
        public string RidesBook_EngineCounters_Column8Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_EngineCounters_MileLengthGPS : Catalog.GridColumn_EngineCounters_KmLengthGPS; } }
        public string RidesBook_EngineCounters_Column9Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_EngineCounters_MileLengthByCAN : Catalog.GridColumn_EngineCounters_KmLengthByCAN; } }

        /// <summary>
        /// Column 0 is the only header in this grid that depends on ZonesActive. True gives the
        /// zone code text and false gives the country code text. Columns 1 to 6 are fixed date,
        /// time and place texts.
        /// </summary>
        public string RidesBook_RidesThroughState_Column0Header { get { return ZonesActive ? Catalog.GridColumn_RidesThroughState_ZoneCode : Catalog.GridColumn_RidesThroughState_CountryCode; } }
        public string RidesBook_RidesThroughState_Column1Header { get { return Catalog.GridColumn_RidesThroughState_BeginDate; } }
        public string RidesBook_RidesThroughState_Column2Header { get { return Catalog.GridColumn_RidesThroughState_BeginTime; } }
        public string RidesBook_RidesThroughState_Column3Header { get { return Catalog.GridColumn_RidesThroughState_BeginPlace; } }
        public string RidesBook_RidesThroughState_Column4Header { get { return Catalog.GridColumn_RidesThroughState_EndDate; } }
        public string RidesBook_RidesThroughState_Column5Header { get { return Catalog.GridColumn_RidesThroughState_EndTime; } }
        public string RidesBook_RidesThroughState_Column6Header { get { return Catalog.GridColumn_RidesThroughState_EndPlace; } }
        /// <summary>
        /// Columns 7 and 9 switch Mile/Km for the total and CAN lengths. The time length between
        /// them does not depend on Units.
        /// </summary>
        public string RidesBook_RidesThroughState_Column7Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesThroughState_MileLength : Catalog.GridColumn_RidesThroughState_KmLength; } }
        public string RidesBook_RidesThroughState_Column8Header { get { return Catalog.GridColumn_RidesThroughState_TimeLength; } }
        public string RidesBook_RidesThroughState_Column9Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesThroughState_MileLengthByCAN : Catalog.GridColumn_RidesThroughState_KmLengthByCAN; } }

        /// <summary>
        /// In the per-day state grid, column 0 always returns the country code text and does not
        /// read ZonesActive. Its only unit-dependent header is the length in column 6.
        /// </summary>
        public string RidesBook_RidesThroughStatePerDay_Column0Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_CountryCode; } }
        public string RidesBook_RidesThroughStatePerDay_Column1Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_Date; } }
        public string RidesBook_RidesThroughStatePerDay_Column2Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_BeginTime; } }
        public string RidesBook_RidesThroughStatePerDay_Column3Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_BeginPlace; } }
        public string RidesBook_RidesThroughStatePerDay_Column4Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_EndTime; } }
        public string RidesBook_RidesThroughStatePerDay_Column5Header { get { return Catalog.GridColumn_RidesThroughStatePerDay_EndPlace; } }
        public string RidesBook_RidesThroughStatePerDay_Column6Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RidesThroughStatePerDay_MileLength : Catalog.GridColumn_RidesThroughStatePerDay_KmLength; } }
        public string RidesBook_RidesThroughStatePerDay_Column7Header { get { return Catalog.GridColumn_RidesThroughStateperDay_TimeLength; } }


        /// <summary>
        /// Both of the first two sums headers depend on ZonesActive. For example, with ZonesActive
        /// true, column 0 returns ZoneCode and column 1 returns ZoneEntriesCount. With false, they
        /// return CountryCode and StateEntriesCount.
        /// </summary>
        public string RidesBook_RideThroughStateSums_Column0Header { get { return ZonesActive ? Catalog.GridColumn_RideThroughStateSums_ZoneCode : Catalog.GridColumn_RideThroughStateSums_CountryCode; } }
        public string RidesBook_RideThroughStateSums_Column1Header { get { return ZonesActive ? Catalog.GridColumn_RideThroughStateSums_ZoneEntriesCount : Catalog.GridColumn_RideThroughStateSums_StateEntriesCount; } }
        /// <summary>
        /// The length (2) and the CAN length (4) switch Mile/Km by Units. The time length (3) is
        /// fixed.
        /// </summary>
        public string RidesBook_RideThroughStateSums_Column2Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RideThroughStateSums_MileLength : Catalog.GridColumn_RideThroughStateSums_KmLength; } }
        public string RidesBook_RideThroughStateSums_Column3Header { get { return Catalog.GridColumn_RideThroughStateSums_TimeLength; } }
        public string RidesBook_RideThroughStateSums_Column4Header { get { return Units == SupportedUnits.Imperial ? Catalog.GridColumn_RideThroughStateSums_MileLengthByCAN : Catalog.GridColumn_RideThroughStateSums_KmLengthByCAN; } }
    }
}
