/*
 * Keeps user sessions keyed by their Code in a ConcurrentDictionary, together with paging figures.
 * Count is the number of stored sessions, while callers set Total and Filtered and nothing here
 * keeps them in step with the dictionary. MaxPages and StartIndex are derived from Filtered,
 * PageSize and CurrentPage.
 */
using System;
using System.Collections.Concurrent; 
using System.Collections.Generic;
using Renlaza.DRAMEVAN.Common.Entities;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    class UserSessionCollection
    {
        public UserSessionCollection()
        {
            Items = new ConcurrentDictionary<string, UserSessionItem>();
        }

        public int Count
        {
            get
            {
                return Items.Count;
            }
        }

        public int CurrentPage
        {
            get;
            set;
        }

        public int Filtered
        {
            get;
            set;
        }

        public int MaxPages
        {
            get
            {
                // A PageSize of 0 yields 0 pages instead of a division by zero. Otherwise the
                // result is the ceiling of Filtered / PageSize: Filtered 25 with PageSize 10 gives
                // 2 full pages plus 1 partial page, so 3; Filtered 0 gives 0.
                if (this.PageSize == 0)
                    return 0;
                else
                {
                    var fullPages = Filtered / PageSize;
                    var partialPage = Filtered % PageSize == 0 ? 0 : 1;
                    return fullPages + partialPage;
                }
            }
        }

        public int PageSize
        {
            get;
            set;
        }

        public int StartIndex
        {
            get
            {
                // CurrentPage is zero-based: page 2 with PageSize 10 starts at item 20.
                return CurrentPage * PageSize;
            }
        }

        public int Total
        {
            get;
            set;
        }

        private ConcurrentDictionary<string, UserSessionItem> Items
        {
            get;
            set;
        }

        public bool Add(UserSessionItem item)
        {
            // Returns false and keeps the stored item when the code is already present.
            return Items.TryAdd(item.Code, item);
        }

        public void Clear()
        {
            Items.Clear();
        }        

        public UserSessionItem Remove(string code)
        {
            UserSessionItem item = null;
            // Returns null when no session has that code.
            Items.TryRemove(code, out item);
            return item;
        }
    }
}
