using System.Diagnostics;

namespace Dalratra.Diagnostics
{
    /// <summary>
    /// The listeners XTrace writes to: those of <see cref="Trace.Listeners"/>, which this class
    /// hands on to.
    /// </summary>
    public class XTraceListenerCollection
    {
        internal XTraceListenerCollection()
        {
        }

        /// <summary>
        /// Adds a listener.
        /// </summary>
        public int Add(TraceListener listener)
        {
            return Trace.Listeners.Add(listener);
        }

        /// <summary>
        /// Removes a listener.
        /// </summary>
        public void Remove(TraceListener listener)
        {
            Trace.Listeners.Remove(listener);
        }
    }
}
