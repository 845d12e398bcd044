namespace Renlaza.DRAMEVAN.Common.Util
{
    /// <summary>
    /// Order of a list search.
    /// </summary>
    public enum SortDirection
    {
        Ascending,
        Descending
    }
}
