namespace Renlaza.DRAMEVAN.Common.Entities
{
    using System.Collections.Generic;

    /// <summary>
    /// One page of a list search.
    /// </summary>
    public class SearchResult<T>
    {
        /// <summary>
        /// Number of items that match the search.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Number of items without the filter.
        /// </summary>
        public int Total { get; set; }

        public List<T> Page { get; set; }
    }
}
