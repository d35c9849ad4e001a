/*
 * Declares the contract for rides-book column headers. Only two members can be set: the supported
 * unit kind and whether zones are counted. All other members are get-only header strings for seven
 * tables: rides, days, months, engine counters, ride-through-state times, those times per day, and
 * their sums. An implementation supplies every header text itself, so a caller can only influence
 * the headers through these two setters or through whatever the implementation reads.
 */
namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
	/// <summary>
	/// Interface nastavení sloupců v KJ
	/// </summary>
	public interface IRidesBookColumnHeaders
	{
    /// <summary>
    /// Podporovaná vozidla
    /// </summary>
    Ixrazo.Control.InterfaceSIL.SupportedUnits Units { get; set; }
    /// <summary>
    /// Počítat zóny
    /// </summary>
    bool ZonesActive { get; set; }


    //Jízdy
    string RidesBook_Rides_Column0Header { get; }
		/// <summary>
		/// Rides headers are numbered from zero without gaps. Column0 is declared just above, so
		/// this group has 42 getters, Column0 through Column41. Every implementing class must
		/// provide each one, because these interface members have no bodies.
		/// </summary>
		string RidesBook_Rides_Column1Header { get; }
		string RidesBook_Rides_Column2Header { get; }
		string RidesBook_Rides_Column3Header { get; }
		string RidesBook_Rides_Column4Header { get; }
		string RidesBook_Rides_Column5Header { get; }
		string RidesBook_Rides_Column6Header { get; }
		string RidesBook_Rides_Column7Header { get; }
		string RidesBook_Rides_Column8Header { get; }
		string RidesBook_Rides_Column9Header { get; }
		string RidesBook_Rides_Column10Header { get; }
		string RidesBook_Rides_Column11Header { get; }
		string RidesBook_Rides_Column12Header { get; }
		string RidesBook_Rides_Column13Header { get; }
		string RidesBook_Rides_Column14Header { get; }
		string RidesBook_Rides_Column15Header { get; }
		string RidesBook_Rides_Column16Header { get; }
		string RidesBook_Rides_Column17Header { get; }
		string RidesBook_Rides_Column18Header { get; }
		string RidesBook_Rides_Column19Header { get; }
		string RidesBook_Rides_Column20Header { get; }
		string RidesBook_Rides_Column21Header { get; }
		string RidesBook_Rides_Column22Header { get; }
		string RidesBook_Rides_Column23Header { get; }
		string RidesBook_Rides_Column24Header { get; }
		string RidesBook_Rides_Column25Header { get; }
		string RidesBook_Rides_Column26Header { get; }
		string RidesBook_Rides_Column27Header { get; }
		string RidesBook_Rides_Column28Header { get; }
		string RidesBook_Rides_Column29Header { get; }
		string RidesBook_Rides_Column30Header { get; }
		string RidesBook_Rides_Column31Header { get; }
		string RidesBook_Rides_Column32Header { get; }
		string RidesBook_Rides_Column33Header { get; }
		string RidesBook_Rides_Column34Header { get; }
		string RidesBook_Rides_Column35Header { get; }
		string RidesBook_Rides_Column36Header { get; }
		string RidesBook_Rides_Column37Header { get; }
		string RidesBook_Rides_Column38Header { get; }
		string RidesBook_Rides_Column39Header { get; }
		string RidesBook_Rides_Column40Header { get; }
		/// <summary>
		/// Column41 is the highest rides index. A new rides column would be Column42 here, plus a
		/// matching getter in every implementation.
		/// </summary>
		string RidesBook_Rides_Column41Header { get; }
		//Dny
		string RidesBook_Days_Column0Header { get; }
		/// <summary>
		/// Day headers also start at Column0, declared just above, and run to Column38, giving 39
		/// getters. The day and rides groups are separate members, so a change to one group does
		/// not affect the other.
		/// </summary>
		string RidesBook_Days_Column1Header { get; }
		string RidesBook_Days_Column2Header { get; }
		string RidesBook_Days_Column3Header { get; }
		string RidesBook_Days_Column4Header { get; }
		string RidesBook_Days_Column5Header { get; }
		string RidesBook_Days_Column6Header { get; }
		string RidesBook_Days_Column7Header { get; }
		string RidesBook_Days_Column8Header { get; }
		string RidesBook_Days_Column9Header { get; }
		string RidesBook_Days_Column10Header { get; }
		string RidesBook_Days_Column11Header { get; }
		string RidesBook_Days_Column12Header { get; }
		string RidesBook_Days_Column13Header { get; }
		string RidesBook_Days_Column14Header { get; }
		string RidesBook_Days_Column15Header { get; }
		string RidesBook_Days_Column16Header { get; }
		string RidesBook_Days_Column17Header { get; }
		string RidesBook_Days_Column18Header { get; }
		string RidesBook_Days_Column19Header { get; }
		string RidesBook_Days_Column20Header { get; }
		string RidesBook_Days_Column21Header { get; }
		string RidesBook_Days_Column22Header { get; }
		string RidesBook_Days_Column23Header { get; }
		string RidesBook_Days_Column24Header { get; }
		string RidesBook_Days_Column25Header { get; }
		string RidesBook_Days_Column26Header { get; }
		string RidesBook_Days_Column27Header { get; }
		string RidesBook_Days_Column28Header { get; }
		string RidesBook_Days_Column29Header { get; }
		string RidesBook_Days_Column30Header { get; }
		string RidesBook_Days_Column31Header { get; }
		string RidesBook_Days_Column32Header { get; }
		string RidesBook_Days_Column33Header { get; }
		string RidesBook_Days_Column34Header { get; }
		string RidesBook_Days_Column35Header { get; }
		string RidesBook_Days_Column36Header { get; }
		string RidesBook_Days_Column37Header { get; }
		/// <summary>
		/// Column38 is the last day header. The day group has three fewer columns than the 42 rides
		/// columns.
		/// </summary>
		string RidesBook_Days_Column38Header { get; }
		//Měsíce
		string RidesBook_Months_ColumnRegNoHeader { get; }
		/// <summary>
		/// The months group starts with the unnumbered ColumnRegNoHeader. Its numbered headers
		/// still begin at Column0, so the group holds 37 getters: the registration-number column
		/// plus Column0 to Column35. The numbered index does not count the RegNo column.
		/// </summary>
		string RidesBook_Months_Column0Header { get; }
		string RidesBook_Months_Column1Header { get; }
		string RidesBook_Months_Column2Header { get; }
		string RidesBook_Months_Column3Header { get; }
		string RidesBook_Months_Column4Header { get; }
		string RidesBook_Months_Column5Header { get; }
		string RidesBook_Months_Column6Header { get; }
		string RidesBook_Months_Column7Header { get; }
		string RidesBook_Months_Column8Header { get; }
		string RidesBook_Months_Column9Header { get; }
		string RidesBook_Months_Column10Header { get; }
		string RidesBook_Months_Column11Header { get; }
		string RidesBook_Months_Column12Header { get; }
		string RidesBook_Months_Column13Header { get; }
		string RidesBook_Months_Column14Header { get; }
		string RidesBook_Months_Column15Header { get; }
		string RidesBook_Months_Column16Header { get; }
		string RidesBook_Months_Column17Header { get; }
		string RidesBook_Months_Column18Header { get; }
		string RidesBook_Months_Column19Header { get; }
		string RidesBook_Months_Column20Header { get; }
		string RidesBook_Months_Column21Header { get; }
		string RidesBook_Months_Column22Header { get; }
		string RidesBook_Months_Column23Header { get; }
		string RidesBook_Months_Column24Header { get; }
		string RidesBook_Months_Column25Header { get; }
		string RidesBook_Months_Column26Header { get; }
		string RidesBook_Months_Column27Header { get; }
		string RidesBook_Months_Column28Header { get; }
		string RidesBook_Months_Column29Header { get; }
		string RidesBook_Months_Column30Header { get; }
		string RidesBook_Months_Column31Header { get; }
		string RidesBook_Months_Column32Header { get; }
		string RidesBook_Months_Column33Header { get; }
		string RidesBook_Months_Column34Header { get; }
		/// <summary>
		/// Column35 closes the months group. Unlike the other groups, its numbered headers are one
		/// fewer than its total member count because of the RegNo header.
		/// </summary>
		string RidesBook_Months_Column35Header { get; }
		//Počítadla
		string RidesBook_EngineCounters_Column0Header { get; }
		/// <summary>
		/// Engine-counter headers run from Column0, declared just above, to Column9, giving 10
		/// getters.
		/// </summary>
		string RidesBook_EngineCounters_Column1Header { get; }
		string RidesBook_EngineCounters_Column2Header { get; }
		string RidesBook_EngineCounters_Column3Header { get; }
		string RidesBook_EngineCounters_Column4Header { get; }
		string RidesBook_EngineCounters_Column5Header { get; }
		string RidesBook_EngineCounters_Column6Header { get; }
		string RidesBook_EngineCounters_Column7Header { get; }
		string RidesBook_EngineCounters_Column8Header { get; }
		string RidesBook_EngineCounters_Column9Header { get; }
		//Časy v jízde
		string RidesBook_RidesThroughState_Column0Header { get; }
		/// <summary>
		/// Ride-through-state headers also run Column0 to Column9, giving 10 getters. This matches
		/// the engine-counter group in size, but the two groups are independent members.
		/// </summary>
		string RidesBook_RidesThroughState_Column1Header { get; }
		string RidesBook_RidesThroughState_Column2Header { get; }
		string RidesBook_RidesThroughState_Column3Header { get; }
		string RidesBook_RidesThroughState_Column4Header { get; }
		string RidesBook_RidesThroughState_Column5Header { get; }
		string RidesBook_RidesThroughState_Column6Header { get; }
		string RidesBook_RidesThroughState_Column7Header { get; }
		string RidesBook_RidesThroughState_Column8Header { get; }
		string RidesBook_RidesThroughState_Column9Header { get; }
		//Časy v jízde po dnech
		string RidesBook_RidesThroughStatePerDay_Column0Header { get; }
		/// <summary>
		/// The per-day group holds eight headers, Column0 to Column7. That is two fewer than the
		/// ride-through-state group above.
		/// </summary>
		string RidesBook_RidesThroughStatePerDay_Column1Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column2Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column3Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column4Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column5Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column6Header { get; }
		string RidesBook_RidesThroughStatePerDay_Column7Header { get; }
		//Časy v jízde sumy
		string RidesBook_RideThroughStateSums_Column0Header { get; }
		/// <summary>
		/// The sums group is the smallest, with five headers from Column0 to Column4. Note that its
		/// member names use RideThroughStateSums (singular "Ride"), while the two groups above use
		/// RidesThroughState. Any code that refers to these members must use the exact spelling.
		/// </summary>
		string RidesBook_RideThroughStateSums_Column1Header { get; }
		string RidesBook_RideThroughStateSums_Column2Header { get; }
		string RidesBook_RideThroughStateSums_Column3Header { get; }
		/// <summary>
		/// Column4 is the last member of the interface.
		/// </summary>
		string RidesBook_RideThroughStateSums_Column4Header { get; }
  }
}
