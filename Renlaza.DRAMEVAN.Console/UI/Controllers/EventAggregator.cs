/*
 * Delivers typed messages from publishers to subscribers, grouped by channel name, through a
 * single process-wide instance. Subscribe finds each ISubscriber<T> the object implements and
 * stores a weak reference to the object under that interface type in the channel. Post and Send
 * look up ISubscriber<TEvent> for the message's static type and call OnEventHandler on every
 * subscriber still alive: Post on thread-pool tasks, Send on the caller's thread. Because
 * subscribers are held only weakly, one that is no longer referenced elsewhere stops receiving
 * messages, and its entry is dropped during a later publish.
 */
using Renlaza.DRAMEVAN.Console.Interfaces.UI;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Renlaza.DRAMEVAN.Console.UI.Controllers
{
    class EventAggregator : IEventAggregator
    {
        #region PROPIEDADES
        /// <summary>
        /// Instancia estatica de la clase
        /// </summary>
        private static volatile EventAggregator instance;

        /// <summary>
        /// Bandera para bloqueo
        /// </summary>
        private static readonly object sync = new Object();

        /// <summary>
        /// Maps channel name to a map from ISubscriber&lt;T&gt; type to its weak references. The
        /// inner lists are plain List&lt;T&gt;, read and changed only under their own lock.
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<Type, List<WeakReference>>> Channels;
        #endregion

        #region CONSTRUCTORES
        private EventAggregator()
        {
            Channels = new ConcurrentDictionary<string, ConcurrentDictionary<Type, List<WeakReference>>>();
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Instancia estatica de la clase
        /// </summary>
        public static IEventAggregator Instance
        {
            get
            {
                // Double-checked: the lock is taken only while no instance exists, and the second
                // check stops two threads from each creating one.
                if (instance == null)
                {
                    lock (sync)
                    {
                        if (instance == null)
                        {
                            instance = new EventAggregator();
                        }
                    }
                }
                return instance;
            }
        }

        public void Post<TEvent>(TEvent message, string channel)
        {
            // Each handler runs in its own task, so Post returns before the handlers finish and
            // their order is not fixed; an exception in a handler stays in its task and does not
            // reach the caller.
            Publish<TEvent>(message, channel,true);
        }

        public void Send<TEvent>(TEvent message, string channel)
        {
            // Handlers run one after another on the caller's thread. An exception from one ends
            // the loop, so later subscribers miss the message and the dead references found so far
            // are not removed.
            Publish(message, channel, false);
        }

        public void Subscribe(object subscriber, string channel)
        {
            // A class implementing both ISubscriber<A> and ISubscriber<B> is registered under both
            // types with one shared WeakReference.
            var subscriberInterfaces = from i in subscriber.GetType().GetInterfaces()
                                       where i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ISubscriber<>)
                                       select i;
            var weakReference = new WeakReference(subscriber);

            foreach (var subscriberInterface in subscriberInterfaces)
            {
                var subscribers = GetSubscribers(GetChannel(channel), subscriberInterface);
                lock (subscribers)
                {
                    // Subscribing the same object twice adds a second reference, and the object is
                    // then called twice for each message.
                    subscribers.Add(weakReference);
                }
            }
        }

        private void Publish<TEvent>(TEvent message, string channel, bool asynchronous)
        {
            // Lookup uses the exact static type TEvent, so a message published as a derived type
            // does not reach a subscriber of its base type.
            var subscriberType = typeof(ISubscriber<>).MakeGenericType(typeof(TEvent));
            var subscribers = GetSubscribers(GetChannel(channel), subscriberType);
            var toRemove = new List<WeakReference>();
            WeakReference[] current;
            lock (subscribers)
            {
                // Handlers run on this copy outside the lock, so a handler can Subscribe to the
                // same list without changing the list being iterated.
                current = subscribers.ToArray();
            }

            foreach (var subscriber in current)
            {
                // The target is read once, so a subscriber collected after the read still gets
                // the message and one collected before it is removed.
                var target = (ISubscriber<TEvent>)subscriber.Target;
                if (target != null)
                {
                    if (asynchronous)
                    {
                        Task.Factory.StartNew(() =>
                        {
                            target.OnEventHandler(message);
                        });
                    }
                    else
                    {
                        target.OnEventHandler(message);
                    }
                }
                else
                {
                    toRemove.Add(subscriber);
                }
            }

            // Dead references are removed after the loop, from the list itself, under its lock.
            if (toRemove.Any())
            {
                lock (subscribers)
                {
                    foreach (var weakReference in toRemove)
                    {
                        subscribers.Remove(weakReference);
                    }
                }
            }
        }

        private ConcurrentDictionary<Type, List<WeakReference>> CreateChannel()
        {
            return new ConcurrentDictionary<Type, List<WeakReference>>();
        }

        private List<WeakReference> CreateList()
        {
            return new List<WeakReference>();
        }

        private ConcurrentDictionary<Type, List<WeakReference>> GetChannel(string channel)
        {
            // Null and empty names map to the same empty-string channel. GetOrAdd returns the
            // dictionary already stored when the name exists, so all callers share one dictionary
            // per channel.
            return Channels.GetOrAdd(string.IsNullOrEmpty(channel)
                    ? string.Empty
                    : channel, CreateChannel());
        }

        private List<WeakReference> GetSubscribers(ConcurrentDictionary<Type, List<WeakReference>> channel, Type subscriberType)
        {
            // A type that has never been subscribed gets an empty list stored, so publishing to it
            // calls nobody.
            return channel.GetOrAdd(subscriberType, CreateList());
        }
        #endregion
    }
}
