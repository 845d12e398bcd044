namespace Renlaza.DRAMEVAN.Common.Entities
{
    using Renlaza.DRAMEVAN.Common.Util;

    /// <summary>
    /// Search text and order of a session list.
    /// </summary>
    public class SearchFilter
    {
        /// <summary>
        /// Column to sort by: "sessionid" or "who".
        /// </summary>
        public string Column { get; set; }

        public SortDirection Direction { get; set; }

        public string Search { get; set; }
    }
}
