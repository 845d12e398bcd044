/*
 * Keeps a thread-safe set of ActiveServiceInfo entries, where two entries count as the same when
 * their AgentSession.Code and ServiceType match. Add, Clear, Contains and Remove take a private
 * lock. Enumeration holds that same lock through SafeEnumerator from the start of a foreach until
 * its Dispose, so other threads wait while one thread is iterating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Renlaza.DRAMEVAN.Console.Entities
{
    /// <summary>
    /// Takes the given lock in the constructor and releases it only in Dispose, so the enumerator
    /// must be disposed, as foreach does, or the lock stays held.
    /// </summary>
    public class SafeEnumerator<T> : IEnumerator<T>
    {
        readonly IEnumerator<T> InnerEnumerator;
        readonly object Locker;
        public SafeEnumerator(IEnumerator<T> inner, object locker)
        {
            InnerEnumerator = inner;
            Locker = locker;
            System.Threading.Monitor.Enter(Locker);
        }

        public void Dispose()
        {
            System.Threading.Monitor.Exit(Locker);
        }

        public T Current { get { return InnerEnumerator.Current; } }

        object IEnumerator.Current { get { return Current; } }

        public bool MoveNext() { return InnerEnumerator.MoveNext(); }

        public void Reset() { InnerEnumerator.Reset(); }
    }

    class ActiveServiceCollection : ICollection<ActiveServiceInfo>
    {
        public ActiveServiceCollection()
        {
            Items = new List<ActiveServiceInfo>();
        }

        public int Count
        {
            get
            {
                return Items.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        private List<ActiveServiceInfo> Items
        {
            get;
            set;
        }

        private readonly object Locker = new object();

        public void Add(ActiveServiceInfo item)
        {

            lock (Locker)
            {
                // An entry whose code and service type are already present is dropped without
                // notice.
                if (this.Find(item) == null)
                {
                    Items.Add(item);
                }
            }
        }

        public void Clear()
        {
            lock (Locker)
            {
                Items.Clear();
            }
        }

        public bool Contains(ActiveServiceInfo item)
        {
            lock (Locker)
            {
                return this.Find(item) != null;
            }
        }

        public void CopyTo(ActiveServiceInfo[] array, int arrayIndex)
        {
            Items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<ActiveServiceInfo> GetEnumerator()
        {
            return new SafeEnumerator<ActiveServiceInfo>(Items.GetEnumerator(), Locker);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public bool Remove(ActiveServiceInfo item)
        {
            lock (Locker)
            {
                // When nothing matches, Find returns null; Add never stores null, so Remove then
                // returns false.
                return Items.Remove(Find(item));
            }

        }

        private ActiveServiceInfo Find(ActiveServiceInfo item)
        {
            // Reads AgentSession on both sides, so the argument and every stored entry need a
            // non-null AgentSession.
            return Items.FirstOrDefault(x => x.AgentSession.Code == item.AgentSession.Code && x.ServiceType == item.ServiceType);
        }
    }
}
