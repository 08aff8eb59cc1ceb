// Stand-in for the Executors plug-in: tasks run one at a time, in submission order, on one background thread.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Executors
{
    public enum ShutdownMode
    {
        FinishAll
    }

    public interface ICallable<T>
    {
        T Call();
    }

    public interface IExecutor
    {
        Future<T> Submit<T>(ICallable<T> callable);
        int GetQueueSize();
        void Shutdown();
    }

    /// <summary>
    /// The result of a submitted task; Result blocks until the task has run.
    /// </summary>
    public class Future<T>
    {
        internal readonly TaskCompletionSource<T> source = new TaskCompletionSource<T>();

        public T Result
        {
            get { return source.Task.GetAwaiter().GetResult(); }
        }
    }

    public class SingleThreadExecutor : IExecutor
    {
        private readonly Queue<Action> queue = new Queue<Action>();
        private Thread worker;
        private bool shutdown;

        /// <summary>
        /// FinishAll, the only mode, lets the queued tasks finish after Shutdown.
        /// </summary>
        public SingleThreadExecutor(ShutdownMode mode)
        {
        }

        public Future<T> Submit<T>(ICallable<T> callable)
        {
            Future<T> future = new Future<T>();
            lock (queue)
            {
                if (shutdown)
                    throw new InvalidOperationException("executor is shut down");
                queue.Enqueue(() =>
                {
                    try
                    {
                        future.source.SetResult(callable.Call());
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.Log("Executor task failed: " + e);
                        future.source.SetException(e);
                    }
                });
                if (worker == null)
                {
                    worker = new Thread(Run) { IsBackground = true, Name = "SingleThreadExecutor" };
                    worker.Start();
                }
                Monitor.Pulse(queue);
            }
            return future;
        }

        public int GetQueueSize()
        {
            lock (queue)
            {
                return queue.Count;
            }
        }

        /// <summary>
        /// The queued tasks still run, then the worker ends; no new task is taken.
        /// </summary>
        public void Shutdown()
        {
            lock (queue)
            {
                shutdown = true;
                Monitor.Pulse(queue);
            }
        }

        private void Run()
        {
            while (true)
            {
                Action task;
                lock (queue)
                {
                    while (queue.Count == 0 && !shutdown)
                        Monitor.Wait(queue);
                    if (queue.Count == 0)
                        return;
                    task = queue.Dequeue();
                }
                task();
            }
        }
    }
}
