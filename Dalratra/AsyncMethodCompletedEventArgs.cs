/*
 * Event data carrying the IAsyncResult of an asynchronous call, stored at construction and exposed
 * read-only.
 */
using System;

namespace Dalratra
{
    public class AsyncMethodCompletedEventArgs : EventArgs
    {
        readonly IAsyncResult _asyncResult;
        public AsyncMethodCompletedEventArgs( IAsyncResult asyncResult )
        {
            _asyncResult = asyncResult;
        }

        public IAsyncResult AsyncResult { get { return _asyncResult; } }
    }
}
