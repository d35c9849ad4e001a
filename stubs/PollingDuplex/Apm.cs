// Part of the PollingDuplexHttpBinding stand-in (Silverlight SDK, System.ServiceModel.PollingDuplex.dll):
// wraps tasks as Begin/End (IAsyncResult) results for the channel interfaces.
using System.Threading.Tasks;

namespace System.ServiceModel.PollingDuplex
{
    /// <summary>
    /// Adapts tasks to the Begin/End pattern: Begin copies the task's outcome onto the returned
    /// task and then calls the callback, and End rethrows any failure through the awaiter.
    /// </summary>
    internal static class Apm
    {
        public static IAsyncResult Begin<T>(Task<T> task, AsyncCallback callback, object state)
        {
            var tcs = new TaskCompletionSource<T>(state, TaskCreationOptions.RunContinuationsAsynchronously);
            task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                    tcs.TrySetException(t.Exception.InnerExceptions);
                else if (t.IsCanceled)
                    tcs.TrySetCanceled();
                else
                    tcs.TrySetResult(t.Result);
                if (callback != null)
                    callback(tcs.Task);
            }, TaskScheduler.Default);
            return tcs.Task;
        }

        public static IAsyncResult Completed(AsyncCallback callback, object state)
        {
            return Begin(Task.FromResult(true), callback, state);
        }

        public static IAsyncResult Run(Action action, AsyncCallback callback, object state)
        {
            return Begin(Task.Run(() => { action(); return true; }), callback, state);
        }

        public static T End<T>(IAsyncResult result)
        {
            return ((Task<T>)result).GetAwaiter().GetResult();
        }

        public static void End(IAsyncResult result)
        {
            ((Task)result).GetAwaiter().GetResult();
        }
    }
}
