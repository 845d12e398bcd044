using System.Diagnostics;
using System.IO;
using Dalratra.Diagnostics;
using Xunit;

namespace Renlaza.Tests.Dalratra
{
    public class XTraceTests
    {
        [Fact]
        public void WriteLinePassesOrDropsByLevelAndWritesBufferAsHex()
        {
            var output = new StringWriter();
            var listener = new TextWriterTraceListener(output);
            XTrace.Listeners.Add(listener);
            try
            {
                XTrace.Level = TraceEventType.Warning;
                XTrace.WriteLine(null, null, TraceEventType.Information, 0, "dropped", "test");
                XTrace.WriteLine(null, null, TraceEventType.Error, 0, "passed", "test");
                XTrace.WriteLine(null, null, TraceEventType.Warning, 0, "data", "test", new byte[] { 0, 1, 0xAB, 0xFF }, 1, 2);
                listener.Flush();
            }
            finally
            {
                XTrace.Listeners.Remove(listener);
                XTrace.Level = TraceEventType.Information;
            }

            var text = output.ToString();
            Assert.DoesNotContain("dropped", text);
            Assert.Contains("test: passed", text);
            Assert.Contains("test: data\r\n\t01 AB", text);
            Assert.DoesNotContain("FF", text);
        }
    }
}
