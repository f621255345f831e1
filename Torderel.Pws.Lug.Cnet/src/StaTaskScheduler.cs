/*
 * Task scheduler that runs every task on a thread in a single-threaded apartment. Queued tasks go
 * into one concurrent queue. NotifyWorker then walks a fixed set of worker slots, one per allowed
 * thread. An empty or collected slot gets a new worker, and an idle worker is restarted; either
 * one starts its own STA thread. That thread keeps taking tasks from the queue until it is empty,
 * then marks itself idle. _syncRoot guards replacing the queue and handing tasks to workers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Torderel.Pws.Lug.Cnet
{
    public class StaTaskScheduler : TaskScheduler
    {
        #region private

        /// <summary>
        /// Taken both through lock and through LockGuard; Monitor is reentrant, so a thread holding
        /// it can enter it again.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Not readonly because TryDequeueFromSchedulerQueue replaces the whole queue.
        /// </summary>
        private ConcurrentQueue<Task> _tasks = new ConcurrentQueue<Task>();
        /// <summary>
        /// Keys run from 0 to N-1. A worker is kept reachable while its thread runs, because the
        /// thread's delegate captures it; after that the weak reference may lose it, and the slot
        /// then gets a new worker.
        /// </summary>
        private Dictionary<int, WeakReference<StaWorker>> _workers = new Dictionary<int, WeakReference<StaWorker>>();
        protected int MaximumDegreeOfParallelism { get; private set; }
        /// <summary>
        /// A ConcurrentQueue cannot remove an item from the middle, so the queue is drained and
        /// rebuilt without the task, in the same order. For example, [A, B, C] with task B becomes
        /// [A, C] and returns true. The caller must hold the guard.
        /// </summary>
        private bool TryDequeueFromSchedulerQueue(LockGuard guard, Task task)
        {
            var taskFound = false;
            var remainingTasks = new ConcurrentQueue<Task>();

            for (Task queuedTask = null; _tasks.TryDequeue(out queuedTask); queuedTask = null)
            {
                if (queuedTask == task)
                {
                    taskFound = true;
                }
                else
                {
                    remainingTasks.Enqueue(queuedTask);
                }
            }

            _tasks = remainingTasks;
            return taskFound;
        }
        /// <summary>
        /// Returns null once the queue is empty, which ends a worker's loop.
        /// </summary>
        private Task DequeueNextTask()
        {
            using (new LockGuard(_syncRoot))
            {
                Task task = null;
                if (_tasks.TryDequeue(out task))
                {
                    return task;
                }
            }

            return null;
        }

        /// <summary>
        /// Monitor.TryEnter with a ref flag does not wait, so it is retried up to 32767 times with
        /// a 2 ms sleep in between. That is roughly 65 seconds or more before
        /// LockAcquisitionException is thrown.
        /// </summary>
        private class LockGuard : IDisposable
        {
            public LockGuard(object sync)
            {
                _sync = sync;
                var gotLock = false;
                for (short index = 0; index < short.MaxValue; ++index)
                {
                    Monitor.TryEnter(sync, ref gotLock);
                    if (gotLock)
                    {
                        break;
                    }
                    Thread.Sleep(2);
                }

                if (!gotLock)
                {
                    throw new LockAcquisitionException();
                }
            }

            /// <summary>
            /// Exits the monitor, which must happen on the thread that entered it; the using blocks
            /// keep enter and exit on the same thread.
            /// </summary>
            public void Dispose()
            {
                GC.SuppressFinalize(this);
                Dispose(true);
            }

            protected virtual void Dispose(bool disposing)
            {
                Monitor.Exit(_sync);
            }

            private readonly object _sync;
        }

        private class StaWorker
        {
            /// <summary>
            /// 1 while a thread is draining the queue for this worker, 0 when idle.
            /// </summary>
            private long _workCount;

            public StaWorker(StaTaskScheduler scheduler, Task task, Func<Task> dequeueNextTask)
            {
                Run(scheduler, task, dequeueNextTask);
            }

            public bool IsAlive()
            {
                return _workCount > 0;
            }

            public void Run(StaTaskScheduler scheduler, Task task, Func<Task> dequeueNextTask)
            {
                // The atomic 0-to-1 switch means only one thread can be started per worker; a
                // second Run while busy throws.
                if (Interlocked.CompareExchange(ref _workCount, 1L, 0L) != 0L)
                {
                    throw new InvalidOperationException();
                }

                if (scheduler == null)
                {
                    throw new ArgumentNullException("scheduler");
                }

                if (task == null)
                {
                    throw new ArgumentNullException("task");
                }

                if (dequeueNextTask == null)
                {
                    throw new ArgumentNullException("dequeueNextTask");
                }

                var thread = new Thread(() => { Run(this, scheduler, task, dequeueNextTask); });
                // The apartment state must be set before Start, or the thread would not run in
                // STA.
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
            }

            private void Run(StaWorker worker, StaTaskScheduler scheduler, Task task, Func<Task> dequeueNextTask)
            {
                while (task != null)
                {
                    // TryExecuteTask returns false for a task that has already started or run, for
                    // instance one that was run inline; that task is skipped.
                    scheduler.TryExecuteTask(task);
                    task = dequeueNextTask();
                }
                // Reset only after the queue was found empty, so a later NotifyWorker can restart
                // this worker with Run. A task queued between the empty dequeue and the reset found
                // this worker still busy, so the queue is handed on once more after the reset.
                Interlocked.Exchange(ref _workCount, 0L);
                scheduler.NotifyWorker();
            }
        }

        #endregion


        /// <summary>Gets the maximum concurrency level supported by this scheduler.</summary>
        public override int MaximumConcurrencyLevel
        {
            get
            {
                return MaximumDegreeOfParallelism;
            }
        }
        /// <summary>
        /// Gets an enumerable of the tasks currently scheduled on this scheduler.
        /// </summary>
        /// <returns>An enumerable of the tasks currently scheduled.</returns>
        protected override IEnumerable<Task> GetScheduledTasks()
        {
            // Copied into a list under the guard, because the queue may be replaced at any time.
            var taskList = new List<Task>();
            using (new LockGuard(_syncRoot))
            {
                taskList.AddRange(_tasks);
            }
            return taskList;
        }
        /// <summary>Initializes an instance of the StaTaskScheduler class that uses a maximum of Environment.ProcessorCount threads.</summary>
        public StaTaskScheduler()
          : this(Environment.ProcessorCount)
        {
        }

        /// <summary>Initializes an instance of the StaTaskScheduler class that uses the specified concurrency level.</summary>
        /// <param name="maximumDegreeOfParallelism">The maximum degree of parallelism provided by this scheduler.</param>
        public StaTaskScheduler(int maximumDegreeOfParallelism)
        {
            // At least one thread is needed, or no slot would exist to run tasks.
            if (maximumDegreeOfParallelism < 1)
            {
                throw new ArgumentOutOfRangeException("maximumDegreeOfParallelism");
            }

            MaximumDegreeOfParallelism = maximumDegreeOfParallelism;

            for (var index = 0; index < maximumDegreeOfParallelism; ++index)
            {
                // Each slot starts with an empty weak reference, so the first NotifyWorker creates
                // a worker there.
                _workers.Add(index, new WeakReference<StaWorker>(null));
            }
        }

        /// <summary>Queues a task to the scheduler.</summary>
        /// <param name="task">The task to be queued.</param>
        protected override void QueueTask(Task task)
        {
            // Enqueued before notifying, so a busy worker can also pick the task up through
            // DequeueNextTask.
            lock (_syncRoot)
            {
                _tasks.Enqueue(task);
            }
            NotifyWorker();
        }

        protected override bool TryDequeue(Task task)
        {
            using (var guard = new LockGuard(_syncRoot))
            {
                if (TryDequeueFromSchedulerQueue(guard, task))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the provided <see cref="T:System.Threading.Tasks.Task"/> can be executed synchronously
        /// in this call, and if it can, executes it.
        /// </summary>
        /// <param name="task">The <see cref="T:System.Threading.Tasks.Task"/> to test.</param>
        /// <param name="taskWasPreviouslyQueued">
        /// A Boolean denoting whether or not task has previously been queued.
        /// If this parameter is True, then the task may have been previously queued (scheduled); if False, then the task is known not to have been queued, and this call is being made in order to execute the task inline without queuing it.
        /// </param>
        /// <returns>A Boolean value indicating whether the task was executed inline.</returns>
        protected override bool TryExecuteTaskInline(Task task, bool taskWasPreviouslyQueued)
        {
            // Inline execution is refused off STA threads, so this scheduler never runs a task on
            // a thread in another apartment.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                return false;
            }

            // A task that was never queued runs at once. A queued one must first be taken out of
            // the queue, so that no worker runs it a second time.
            if (!taskWasPreviouslyQueued || TryDequeue(task))
            {
                TryExecuteTask(task);
                return true;
            }

            return false;
        }
        /// <summary>
        /// Each slot can take at most one task per call. With two slots both busy and one new task,
        /// nothing starts and the task waits until a worker's loop dequeues it; with both idle and
        /// three queued tasks, two threads start and they share the third.
        /// </summary>
        private void NotifyWorker()
        {
            lock (_syncRoot)
            {
                foreach (var keyValuePair in _workers)
                {
                    StaWorker target = null;
                    if (keyValuePair.Value.TryGetTarget(out target))
                    {
                        Task task = null;
                        if (!target.IsAlive() && _tasks.TryDequeue(out task))
                        {
                            target.Run(this, task, DequeueNextTask);
                        }
                    }
                    else
                    {
                        Task task = null;
                        if (_tasks.TryDequeue(out task))
                        {
                            // A new worker is created only when there is a task for it, since its
                            // constructor starts a thread at once.
                            if (task != null)
                                keyValuePair.Value.SetTarget(new StaWorker(this, task, DequeueNextTask));
                        }
                    }
                }
            }
        }

    }
}
