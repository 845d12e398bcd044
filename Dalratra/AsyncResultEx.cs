/*
 * Runs a method through reflection on a reused background thread and exposes the run as an
 * IAsyncResult. The constructor stores the target, method and arguments, and Start hands this
 * instance's ThreadRunner to SimpleThreadPool. The worker then stores the return value or the
 * caught exception, marks completion, sets the wait handle and calls the callback. Finish waits on
 * that handle once, closes it and returns the caught exception in place of the result when there
 * is one. Only the worker sets the handle, so Finish without a timeout blocks until Start has been
 * called and the method has returned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;

namespace Dalratra
{
    internal class AsyncResultEx : IAsyncResult
    {
        /// <summary>
        /// Keeps a list of worker threads guarded by Sync. An entry is busy while its Operation is
        /// non-null, and a worker that gets no work for 30 seconds retires.
        /// </summary>
        private static class SimpleThreadPool
        {
            private static void ThreadRunner()
            {
                ThreadInfo current = null;
                // Each worker finds its own entry by thread identity; with no match it returns at
                // once. The scan runs under Sync, since Start adds and idle workers remove entries.
                lock (Sync)
                {
                    for (int i = 0; i < Threads.Count; i++)
                    {
                        current = Threads[i];
                        if (current.Thread == Thread.CurrentThread)
                            break;
                        current = null;
                    }
                }
                if (current != null)
                {
                    while (true)
                    {
                        // Returns on a signal or after 30 seconds. The result is ignored because
                        // only a null Operation, read under the lock, tells a timed-out worker to
                        // retire.
                        current.Signal.WaitOne(30000, false);
                        ThreadStart start;
                        lock (Sync)
                        {
                            start = current.Operation;
                            if (start == null)
                            {
                                current.Signal.Close();
                                Threads.Remove(current);
                                break;
                            }
                        }
                        // Runs outside the lock so Start and other workers are not held up while
                        // the operation executes.
                        start();
                        lock (Sync)
                        {
                            // Clearing Operation marks this worker idle for Start, and the reset
                            // makes the next wait block until Start sets the signal again.
                            current.Operation = null;
                            current.Signal.Reset();
                        }
                    }
                }
            }

            /// <summary>
            /// Reuses the first worker whose Operation is null or adds a new one, then assigns the
            /// operation and sets the signal, all under Sync. A new thread is started while Sync is
            /// held, so its self-lookup waits until the entry is listed with Operation already
            /// assigned.
            /// </summary>
            public static Thread Start(ThreadStart start)
            {
                lock (Sync)
                {
                    ThreadInfo t = null;
                    for (int i = 0; i < Threads.Count; i++)
                    {
                        t = Threads[i];
                        if (t.Operation == null)
                            break;
                        t = null;
                    }
                    if (t == null)
                    {
                        t = new ThreadInfo();
                        Threads.Add(t);
                        t.Thread.Start();
                    }
                    t.Operation = start;
                    t.Signal.Set();
                    return t.Thread;
                }
            }

            private class ThreadInfo
            {
                /// <summary>
                /// Set by Start and reset by the worker after each operation.
                /// </summary>
                public readonly ManualResetEvent Signal = new ManualResetEvent(false);
                public readonly System.Threading.Thread Thread = new Thread(ThreadRunner);
                public ThreadStart Operation;

                public ThreadInfo()
                {
                    // Background threads do not keep the process alive once the foreground threads
                    // end.
                    Thread.IsBackground = true;
                    Thread.Name = "Asynchronous method runner.";
                }
            }
            private static readonly object Sync = new Object();
            private static readonly List<ThreadInfo> Threads = new List<ThreadInfo>();
        }

        /// <summary>
        /// Only the argument count is checked against the method's parameters. For example, a
        /// two-parameter method given one argument throws here, while wrong argument types fail
        /// later inside Invoke and come back through Finish.
        /// </summary>
        public AsyncResultEx(object target, MethodInfo method, AsyncCallback callback, object state, params object[] parameters)
        {
            _target = target;
            _method = method;
            _callback = callback;
            _state = state;
            _params = parameters;

            if (_method.GetParameters().Length != _params.Length)
                throw new NotSupportedException(
                    String.Format(CultureInfo.InvariantCulture, "Unable to asynchronously call non-existant method {0}.", _method.Name));
        }

        #region IAsyncResult Members

        public object AsyncState
        {
            get { return _state; }
        }

        public Thread AsyncThread
        {
            get { return _thread; }
        }

        public WaitHandle AsyncWaitHandle
        {
            get { return _resetEvent; }
        }

        public bool CompletedSynchronously
        {
            get { return false; }
        }

        public bool IsCompleted
        {
            // A compare-exchange with equal values serves as an atomic read of the flag the worker
            // sets.
            get { return (Interlocked.CompareExchange(ref _completed, 0, 0) != 0); }
        }

        #endregion

        public object Finish(object target)
        {
            return Finish(target, 0);
        }

        public object Finish(object target, MethodInfo method)
        {
            return Finish(target, method, 0);
        }

        public object Finish(object target, MethodInfo method, int millisecondsTimeout)
        {
            // Rejects a result from another call by comparing method name, return type and target
            // reference. Overloads that share a name and return type are not told apart.
            if (_method.Name != method.Name || _method.ReturnType != method.ReturnType || _target != target)
                throw new ArgumentException(
                    String.Format(CultureInfo.InvariantCulture, "The IAsyncResult object supplied to End{0} was not returned from the corresponding Begin{0} method on this class.", method.Name));
            return Finish(target, millisecondsTimeout);
        }

        public object Finish(object target, int millisecondsTimeout)
        {
            // The flag is set before waiting, so a call that times out still uses up the single
            // allowed call.
            if (Interlocked.Exchange(ref _closed, 1) != 0)
                throw new InvalidOperationException(
                    String.Format(CultureInfo.InvariantCulture, "End{0} can only be called once for each asynchronous operation.", _method.Name));

            //Wait for it to complete.
            if (millisecondsTimeout <= 0)
            {
                _resetEvent.WaitOne();
                _resetEvent.Close();
            }
            else
            {
                // A timeout of zero or less took the unbounded wait above. Here a timeout throws
                // before the handle is closed.
                bool signaled = _resetEvent.WaitOne(millisecondsTimeout, false);
                if (!signaled)
                    throw new ApplicationException("Timeout exceeded.");
                _resetEvent.Close();
            }
            // An exception is returned as the value rather than thrown, so callers must check the
            // type of the result.
            if (_error != null)
                return _error;
            return _result;
        }

        private void ThreadRunner()
        {
            try
            {
                _result = _method.Invoke(_target, _params);
            }
            catch (Exception x)
            {
                // MethodInfo.Invoke wraps exceptions thrown by the invoked method in
                // TargetInvocationException, so the inner exception is kept instead.
                if (x is TargetInvocationException && x.InnerException != null)
                    _error = x.InnerException;
                else
                    _error = x;
            }
            finally
            {
                // Completion is published and the handle set before the callback runs, so the
                // callback can call Finish without blocking.
                Interlocked.Exchange(ref _completed, 1);
                _resetEvent.Set();
                if (_callback != null)
                    _callback(this);
            }
        }

        public void Start()
        {
            // The worker may begin running once the pool releases Sync, before this assignment, so
            // AsyncThread can be null briefly while the method already executes.
            _thread = SimpleThreadPool.Start(ThreadRunner);
        }

        private readonly AsyncCallback _callback;
        /// <summary>
        /// _closed and _completed are ints so Interlocked can update them, with nonzero meaning
        /// set.
        /// </summary>
        private int _closed;
        private int _completed;
        private Exception _error;
        private readonly MethodInfo _method;
        private readonly object[] _params;
        private object _result;
        private readonly object _state;
        private readonly object _target;
        private Thread _thread;
        /// <summary>
        /// Closed by Finish after a successful wait, so AsyncWaitHandle cannot be waited on after
        /// Finish returns.
        /// </summary>
        private readonly ManualResetEvent _resetEvent = new ManualResetEvent(false);
    }
}
