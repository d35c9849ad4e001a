namespace Ixrazo.Utils.SysSIL.Portable
{
    /// <summary>
    /// Direction of sorting of the list box.
    /// </summary>
    public enum SortDirection
    {
        /// <summary>
        /// 0 to 9.
        /// </summary>
        Ascending,
        /// <summary>
        /// 9 to 0.
        /// </summary>
        Descending,
        // Names used by the newer code, numbered after the existing members.
        None,
    }
}
