using System;
using System.Collections.Generic;
using System.Threading;
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using Renlaza.DRAMEVAN.Console.UI.Controllers;
using Renlaza.DRAMEVAN.Console.UI.Events;
using Xunit;

namespace Renlaza.Tests.Console
{
    public class EventAggregatorTests
    {
        /// <summary>
        /// One object handles two event types, so a single Received list shows which types actually
        /// reached it.
        /// </summary>
        private class Listener : ISubscriber<ServiceRequestEvent>, ISubscriber<NotificationEvent>
        {
            public readonly List<object> Received = new List<object>();
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public Thread HandlerThread;

            public void OnEventHandler(ServiceRequestEvent e)
            {
                this.Received.Add(e);
            }

            public void OnEventHandler(NotificationEvent e)
            {
                // Recorded so the test can tell a delivery on the caller's thread (Send) from one
                // on the pool (Post).
                this.HandlerThread = Thread.CurrentThread;
                this.Received.Add(e);
                this.Done.Set();
            }
        }

        private class Counter : ISubscriber<ChatErrorEvent>
        {
            /// <summary>
            /// Static because the subscriber must be collected before the send, so the count cannot
            /// live on the instance.
            /// </summary>
            public static int Calls;

            public void OnEventHandler(ChatErrorEvent e)
            {
                Interlocked.Increment(ref Calls);
            }
        }

        [Fact]
        public void DeliversOnTheSubscribedChannelAndExactTypeOnly()
        {
            // The aggregator is a shared singleton, so each test uses a fresh channel to keep out
            // subscribers left by other tests.
            var channel = Guid.NewGuid().ToString();
            var onChannel = new Listener();
            var onEmpty = new Listener();
            EventAggregator.Instance.Subscribe(onChannel, channel);
            // Subscribes with null, and the test expects this listener to receive events sent with
            // an empty channel.
            EventAggregator.Instance.Subscribe(onEmpty, null);

            var request = new ServiceRequestEvent();
            EventAggregator.Instance.Send(request, channel);
            // Listener has no handler for this type, and onChannel must not record it.
            EventAggregator.Instance.Send(new TransferRequestEvent(), channel);
            var broadcast = new ServiceRequestEvent();
            EventAggregator.Instance.Send(broadcast, "");

            // Comparing the whole list proves exactly one delivery: neither the
            // TransferRequestEvent nor the empty-channel broadcast arrived.
            Assert.Equal(new object[] { request }, onChannel.Received);
            Assert.Contains(broadcast, onEmpty.Received);
            Assert.DoesNotContain(request, onEmpty.Received);
        }

        [Fact]
        public void PostRunsOnThePoolAndSendOnTheCaller()
        {
            var channel = Guid.NewGuid().ToString();
            var listener = new Listener();
            EventAggregator.Instance.Subscribe(listener, channel);

            EventAggregator.Instance.Send(new NotificationEvent(), channel);
            Assert.Same(Thread.CurrentThread, listener.HandlerThread);

            // The Send above already set Done, so it is cleared before waiting for the Post.
            listener.Done.Reset();
            EventAggregator.Instance.Post(new NotificationEvent(), channel);
            // The 5 s bound makes a lost Post fail the test instead of hanging it.
            Assert.True(listener.Done.WaitOne(5000));
            Assert.True(listener.HandlerThread.IsThreadPoolThread);
            Assert.NotSame(Thread.CurrentThread, listener.HandlerThread);
        }

        [Fact]
        public void SendsWhileAnotherThreadSubscribes()
        {
            var channel = Guid.NewGuid().ToString();
            var listeners = new List<Listener>();
            // Sends run on this thread while another thread subscribes, so any Send that throws
            // during a concurrent Subscribe fails the test.
            var subscribing = new Thread(() =>
            {
                for (int i = 0; i < 1000; i++)
                {
                    var listener = new Listener();
                    listeners.Add(listener);
                    EventAggregator.Instance.Subscribe(listener, channel);
                }
            });
            subscribing.Start();
            while (subscribing.IsAlive)
            {
                EventAggregator.Instance.Send(new NotificationEvent(), channel);
            }

            // The subscribing thread has ended, so all 1000 listeners are registered and each must
            // receive this event.
            var last = new NotificationEvent();
            EventAggregator.Instance.Send(last, channel);
            Assert.All(listeners, listener => Assert.Contains(last, listener.Received));
        }

        [Fact]
        public void DoesNotKeepSubscribersAlive()
        {
            var channel = Guid.NewGuid().ToString();
            WeakReference subscriber = null;
            // Subscribed on another thread, so no stack slot of this one holds the object.
            var thread = new Thread(() =>
            {
                var counter = new Counter();
                EventAggregator.Instance.Subscribe(counter, channel);
                subscriber = new WeakReference(counter);
            });
            thread.Start();
            thread.Join();

            // Collect, run finalizers, collect again, so the subscriber can be reclaimed.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            // Holds only if the aggregator keeps its subscribers weakly.
            Assert.False(subscriber.IsAlive);
            EventAggregator.Instance.Send(new ChatErrorEvent(), channel);
            // The collected subscriber must not be invoked, so the count stays 0.
            Assert.Equal(0, Counter.Calls);
        }
    }
}
