// Stand-in for the transient-fault handling library's retry policy (Microsoft.Practices.TransientFaultHandling).
using System;
using System.Threading;

namespace Microsoft.Practices.TransientFaultHandling
{
    public interface ITransientErrorDetectionStrategy
    {
        bool IsTransient(Exception ex);
    }

    /// <summary>Runs an action again, after a fixed wait, while it fails with an error that T calls transient.</summary>
    public class RetryPolicy<T> where T : ITransientErrorDetectionStrategy, new()
    {
        private readonly T _strategy = new T();
        private readonly int _retryCount;
        private readonly TimeSpan _retryInterval;

        public RetryPolicy(int retryCount, TimeSpan retryInterval)
        {
            _retryCount = retryCount;
            _retryInterval = retryInterval;
        }

        public TResult ExecuteAction<TResult>(Func<TResult> func)
        {
            for (int attempt = 0; ; attempt++)
            {
                try
                {
                    return func();
                }
                catch (Exception ex) when (attempt < _retryCount && _strategy.IsTransient(ex))
                {
                    Thread.Sleep(_retryInterval);
                }
            }
        }
    }
}
