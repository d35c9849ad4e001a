/*
 * Declares read-write boolean visibility flags for three separate column sets of the rides book:
 * rides, days and months. Each set is a run of properties numbered from zero with no gaps, giving
 * 42 for rides, 39 for days and 36 for months, 117 in all. The interface holds no logic, so each
 * implementing class decides where the values are stored and when they are read back, and nothing
 * here sets a default or an order of calls. The only link between a flag and a column is the
 * number in its name, since no indexer or array ties them together.
 */
namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
    /// <summary>
    /// An implementing type must supply both a getter and a setter for every one of the 117 flags,
    /// so adding a flag here breaks each implementer until it adds the matching property.
    /// </summary>
    public interface IRidesBookColumnsVisibilitySettings
    {
        #region RidesBook_Rides_ColumnsVisible: Data Storage: Rides Book Rides Columns Visible
        // Displayed Rides Book Rides Column Visibility Data storage
        bool RidesBook_Rides_Column0Visible { get; set; }
        /// <summary>
        /// Rides flags run from Column0 to Column41 one by one, so a switch over the indices 0 to
        /// 41 finds a property for each index. If an implementer uses plain auto-properties, each
        /// flag starts as false under C# defaults, which hides the column until something sets it.
        /// </summary>
        bool RidesBook_Rides_Column1Visible { get; set; }
        bool RidesBook_Rides_Column2Visible { get; set; }
        bool RidesBook_Rides_Column3Visible { get; set; }
        bool RidesBook_Rides_Column4Visible { get; set; }
        bool RidesBook_Rides_Column5Visible { get; set; }
        bool RidesBook_Rides_Column6Visible { get; set; }
        bool RidesBook_Rides_Column7Visible { get; set; }
        bool RidesBook_Rides_Column8Visible { get; set; }
        bool RidesBook_Rides_Column9Visible { get; set; }
        bool RidesBook_Rides_Column10Visible { get; set; }
        bool RidesBook_Rides_Column11Visible { get; set; }
        bool RidesBook_Rides_Column12Visible { get; set; }
        bool RidesBook_Rides_Column13Visible { get; set; }
        bool RidesBook_Rides_Column14Visible { get; set; }
        bool RidesBook_Rides_Column15Visible { get; set; }
        bool RidesBook_Rides_Column16Visible { get; set; }
        bool RidesBook_Rides_Column17Visible { get; set; }
        bool RidesBook_Rides_Column18Visible { get; set; }
        bool RidesBook_Rides_Column19Visible { get; set; }
        bool RidesBook_Rides_Column20Visible { get; set; }
        /// <summary>
        /// The numbering stays consecutive through the middle of the set, so code mapping a
        /// position such as 20 to a flag can use the name pattern with that number.
        /// </summary>
        bool RidesBook_Rides_Column21Visible { get; set; }
        bool RidesBook_Rides_Column22Visible { get; set; }
        bool RidesBook_Rides_Column23Visible { get; set; }
        bool RidesBook_Rides_Column24Visible { get; set; }
        bool RidesBook_Rides_Column25Visible { get; set; }
        bool RidesBook_Rides_Column26Visible { get; set; }
        bool RidesBook_Rides_Column27Visible { get; set; }
        bool RidesBook_Rides_Column28Visible { get; set; }
        bool RidesBook_Rides_Column29Visible { get; set; }
        bool RidesBook_Rides_Column30Visible { get; set; }
        bool RidesBook_Rides_Column31Visible { get; set; }
        bool RidesBook_Rides_Column32Visible { get; set; }
        bool RidesBook_Rides_Column33Visible { get; set; }
        bool RidesBook_Rides_Column34Visible { get; set; }
        bool RidesBook_Rides_Column35Visible { get; set; }
        bool RidesBook_Rides_Column36Visible { get; set; }
        bool RidesBook_Rides_Column37Visible { get; set; }
        bool RidesBook_Rides_Column38Visible { get; set; }
        bool RidesBook_Rides_Column39Visible { get; set; }
        bool RidesBook_Rides_Column40Visible { get; set; }
        /// <summary>
        /// Column41 is the highest rides index, which gives 42 flags. A new rides column needs
        /// Column42 here and in every implementer.
        /// </summary>
        bool RidesBook_Rides_Column41Visible { get; set; }
        #endregion
        #region RidesBook_Days_ColumnsVisible: Data Storage: Rides Book Days Columns Visible
        // Displayed Rides Book Days Column Visibility Data storage
        bool RidesBook_Days_Column0Visible { get; set; }
        /// <summary>
        /// The days set numbers its flags from zero again, separately from the rides set, so Days
        /// Column5 and Rides Column5 are different settings that can hold different values.
        /// </summary>
        bool RidesBook_Days_Column1Visible { get; set; }
        bool RidesBook_Days_Column2Visible { get; set; }
        bool RidesBook_Days_Column3Visible { get; set; }
        bool RidesBook_Days_Column4Visible { get; set; }
        bool RidesBook_Days_Column5Visible { get; set; }
        bool RidesBook_Days_Column6Visible { get; set; }
        bool RidesBook_Days_Column7Visible { get; set; }
        bool RidesBook_Days_Column8Visible { get; set; }
        bool RidesBook_Days_Column9Visible { get; set; }
        bool RidesBook_Days_Column10Visible { get; set; }
        bool RidesBook_Days_Column11Visible { get; set; }
        bool RidesBook_Days_Column12Visible { get; set; }
        bool RidesBook_Days_Column13Visible { get; set; }
        bool RidesBook_Days_Column14Visible { get; set; }
        bool RidesBook_Days_Column15Visible { get; set; }
        bool RidesBook_Days_Column16Visible { get; set; }
        bool RidesBook_Days_Column17Visible { get; set; }
        bool RidesBook_Days_Column18Visible { get; set; }
        bool RidesBook_Days_Column19Visible { get; set; }
        /// <summary>
        /// Days indices follow the same gap-free pattern as rides, with one property for each
        /// number from 0 to 38.
        /// </summary>
        bool RidesBook_Days_Column20Visible { get; set; }
        bool RidesBook_Days_Column21Visible { get; set; }
        bool RidesBook_Days_Column22Visible { get; set; }
        bool RidesBook_Days_Column23Visible { get; set; }
        bool RidesBook_Days_Column24Visible { get; set; }
        bool RidesBook_Days_Column25Visible { get; set; }
        bool RidesBook_Days_Column26Visible { get; set; }
        bool RidesBook_Days_Column27Visible { get; set; }
        bool RidesBook_Days_Column28Visible { get; set; }
        bool RidesBook_Days_Column29Visible { get; set; }
        bool RidesBook_Days_Column30Visible { get; set; }
        bool RidesBook_Days_Column31Visible { get; set; }
        bool RidesBook_Days_Column32Visible { get; set; }
        bool RidesBook_Days_Column33Visible { get; set; }
        bool RidesBook_Days_Column34Visible { get; set; }
        bool RidesBook_Days_Column35Visible { get; set; }
        bool RidesBook_Days_Column36Visible { get; set; }
        bool RidesBook_Days_Column37Visible { get; set; }
        /// <summary>
        /// Column38 closes the days set, so days has 39 flags, three fewer than rides. The indices
        /// 39 to 41 exist only for rides, and asking for a days flag at those positions has no
        /// property to map to.
        /// </summary>
        bool RidesBook_Days_Column38Visible { get; set; }
        #endregion
        #region RidesBook_Months_ColumnsVisible: Data Storage: Rides Book Months Columns Visible
        // Displayed Rides Book Months Column Visibility Data storage
        bool RidesBook_Months_Column0Visible { get; set; }
        /// <summary>
        /// Months flags also start over at zero, and the interface ties none of them to the days or
        /// rides flag with the same number.
        /// </summary>
        bool RidesBook_Months_Column1Visible { get; set; }
        bool RidesBook_Months_Column2Visible { get; set; }
        bool RidesBook_Months_Column3Visible { get; set; }
        bool RidesBook_Months_Column4Visible { get; set; }
        bool RidesBook_Months_Column5Visible { get; set; }
        bool RidesBook_Months_Column6Visible { get; set; }
        bool RidesBook_Months_Column7Visible { get; set; }
        bool RidesBook_Months_Column8Visible { get; set; }
        bool RidesBook_Months_Column9Visible { get; set; }
        bool RidesBook_Months_Column10Visible { get; set; }
        bool RidesBook_Months_Column11Visible { get; set; }
        bool RidesBook_Months_Column12Visible { get; set; }
        bool RidesBook_Months_Column13Visible { get; set; }
        bool RidesBook_Months_Column14Visible { get; set; }
        bool RidesBook_Months_Column15Visible { get; set; }
        bool RidesBook_Months_Column16Visible { get; set; }
        bool RidesBook_Months_Column17Visible { get; set; }
        bool RidesBook_Months_Column18Visible { get; set; }
        bool RidesBook_Months_Column19Visible { get; set; }
        bool RidesBook_Months_Column20Visible { get; set; }
        bool RidesBook_Months_Column21Visible { get; set; }
        bool RidesBook_Months_Column22Visible { get; set; }
        bool RidesBook_Months_Column23Visible { get; set; }
        bool RidesBook_Months_Column24Visible { get; set; }
        bool RidesBook_Months_Column25Visible { get; set; }
        bool RidesBook_Months_Column26Visible { get; set; }
        bool RidesBook_Months_Column27Visible { get; set; }
        bool RidesBook_Months_Column28Visible { get; set; }
        bool RidesBook_Months_Column29Visible { get; set; }
        bool RidesBook_Months_Column30Visible { get; set; }
        bool RidesBook_Months_Column31Visible { get; set; }
        bool RidesBook_Months_Column32Visible { get; set; }
        bool RidesBook_Months_Column33Visible { get; set; }
        bool RidesBook_Months_Column34Visible { get; set; }
        /// <summary>
        /// Column35 is the last months flag, so months has 36 flags. An index of 36 or more has no
        /// matching months property, so code that maps positions must check the set's own upper
        /// bound.
        /// </summary>
        bool RidesBook_Months_Column35Visible { get; set; }
        #endregion
    }
}
