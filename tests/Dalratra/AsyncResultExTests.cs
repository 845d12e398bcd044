using System;
using System.Threading;
using Dalratra;
using Xunit;

namespace Renlaza.Tests.Dalratra
{
    public class AsyncResultExTests
    {
        public int ThreadOf(int value)
        {
            // Packs value and thread id into one int. Example: value 7 on thread 12 gives 12007;
            // value must stay below 1000.
            return value + Thread.CurrentThread.ManagedThreadId * 1000;
        }

        public int Fail(int value)
        {
            throw new InvalidOperationException("failed " + value);
        }

        [Fact]
        public void RunsOnWorkerAndFinishReturnsResultOrException()
        {
            var done = new ManualResetEvent(false);
            var method = this.GetType().GetMethod("ThreadOf");
            var call = new AsyncResultEx(this, method, ar => done.Set(), "state", 7);
            call.Start();
            var result = (int)call.Finish(this, method);
            Assert.Equal(7, result % 1000);
            // result / 1000 recovers the thread id, which must differ from the test thread.
            Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, result / 1000);
            Assert.True(call.IsCompleted);
            // The callback may run after Finish returns, so it is awaited separately.
            Assert.True(done.WaitOne(5000));
            // A second Finish on the same call is expected to throw.
            Assert.Throws<InvalidOperationException>(() => call.Finish(this, method));

            var fail = this.GetType().GetMethod("Fail");
            var failing = new AsyncResultEx(this, fail, null, null, 3);
            failing.Start();
            // Finish returns the target's exception instead of throwing it.
            var error = Assert.IsType<InvalidOperationException>(failing.Finish(this, fail));
            Assert.Equal("failed 3", error.Message);
        }
    }
}
