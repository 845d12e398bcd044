using System;
using System.Threading.Tasks;
using BelbeVio;
using Xunit;

namespace Renlaza.Tests.Interop
{
    public class FileTransferEventsTests
    {
        [Fact]
        public async Task ProviderAdvisesOneSinkPerHandlerAndUnadvisesTheRemovedOne()
        {
            IFTClient client = new IFTClient();
            string removedGot = null;
            var reached = new TaskCompletionSource<string>();
            _IIFTClientEvents_OnGetWorkingDirEventHandler removed = path => removedGot = path;
            client.OnGetWorkingDir += removed;
            client.OnGetWorkingDir += path => reached.TrySetResult(path);
            client.OnGetWorkingDir -= removed;

            client.GetWorkingDir();

            Assert.Same(reached.Task, await Task.WhenAny(reached.Task, Task.Delay(5000)));
            Assert.Equal(Environment.CurrentDirectory, await reached.Task);
            Assert.Null(removedGot);
        }
    }
}
