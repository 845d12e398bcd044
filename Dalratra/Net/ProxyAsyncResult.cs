using System;
using System.Threading;

namespace Dalratra.Net {
  internal class ProxyAsyncResult : IAsyncResult {
    private readonly object _asyncObject;
    private readonly AsyncCallback _callback;
    private bool _completed;
    /// <summary>
    /// Set by End, so a second End call throws InvalidOperationException, even when the first call
    /// rethrew the stored error.
    /// </summary>
    private bool _endCalled;
    private Exception _error;
    private readonly string _method;
    private object _result;
    private readonly object _stateObject;
    private readonly ManualResetEvent _resetEvent = new ManualResetEvent(false);

    public ProxyAsyncResult(
      object asyncObject, string method, AsyncCallback callback, object state) {
      _asyncObject = asyncObject;
      _callback    = callback;
      _stateObject = state;
      _method      = method;
    }

    /// <summary>
    /// Returns the stored result or rethrows the stored error, and does not wait for completion.
    /// The method name only fills the message.
    /// </summary>
    public object End(string method) {
      if (_endCalled)
        throw new InvalidOperationException(
          string.Format(
            "End{0} can only be called once for each asynchronous operation.", method));

      _endCalled = true;
      if (_error != null)
        throw _error;

      return _result;
    }

    /// <summary>
    /// The result or error should already be set. The event is signaled before the callback runs,
    /// so both waiters and the callback see IsCompleted as true.
    /// </summary>
    public void Finish() {
      _completed = true;
      _resetEvent.Set();

      if (_callback != null)
        _callback(this);
    }

    /// <summary>
    /// Clears the result, just as SetResult clears the error, so the last of the two calls wins.
    /// </summary>
    public void SetError(Exception error) {
      _result = null;
      _error  = error;
    }

    public void SetResult(object result) {
      _result = result;
      _error  = null;
    }

    public bool Wait(int timeout) {
      return Wait(this, timeout);
    }

    /// <summary>
    /// Polls IsCompleted every millisecond instead of using the wait handle. A timeout of zero or
    /// less waits without limit. With a timeout of 500, it returns false once more than 500 ms have
    /// passed.
    /// </summary>
    public static bool Wait(IAsyncResult result, int timeout) {
      var start = Environment.TickCount;
      while (!result.IsCompleted) {
        if (timeout > 0 && Environment.TickCount - start > timeout)
          return false;

        Thread.Sleep(1);
      }

      return true;
    }

    public object AsyncObject {
      get { return _asyncObject; }
    }

    public object AsyncState {
      get { return _stateObject; }
    }

    public WaitHandle AsyncWaitHandle {
      get { return _resetEvent; }
    }

    public bool CompletedSynchronously {
      get { return false; }
    }

    public bool IsCompleted {
      get { return _completed; }
    }

    public string Method {
      get { return _method; }
    }
  }
}
