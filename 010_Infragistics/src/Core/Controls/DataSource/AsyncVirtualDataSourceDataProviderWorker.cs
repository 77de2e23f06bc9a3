/*
 * Runs a background loop that turns queued page-index requests into at most two page-load tasks
 * running at once, waits for any of them to finish, and hands each finished one to a subclass
 * hook. Callers on other threads add or remove requests under SyncLock. Each such change signals a
 * TaskCompletionSource that wakes the loop when it is idle. Subclasses supply the actual work
 * through MakeTaskForRequest, the task-data hooks and ProcessCompletedTask, and can reschedule a
 * page with RetryIndex, whose delay doubles on each attempt. Shutdown drops the weak callback
 * references and stops the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Infragistics.Portable.Runtime;
using System.Threading;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Construction input for the worker. The worker holds the callback and the execution context
    /// only weakly, so they must be kept alive elsewhere.
    /// </summary>
    [DontHide]
    [DontObfuscate]
    public class AsyncVirtualDataSourceDataProviderWorkerSettings
    {
        public int PageSizeRequested{ get; set; }
        public int TimeoutMilliseconds{ get; set; }
        public DataSourcePageLoadedCallback PageLoaded{ get; set; }
        public IDataSourceExecutionContext ExecutionContext{ get; set; }
    }

    /// <summary>
    /// Empty base for per-iteration data. A subclass fills it in GetTasksData while SyncLock is
    /// held, and reads it back in GetCompletedTaskData, RemoveCompletedTaskData and
    /// ProcessCompletedTask. The base GetTaskDataHolder returns null.
    /// </summary>
    [DontHide]
    [DontObfuscate]
    public class AsyncVirtualDataSourceProviderTaskDataHolder
    {
    }

    [DontHide]
    [DontObfuscate]
    public class AsyncDataSourcePageTaskHolder
    {
        public Task Task{ get; set; }
    }

    /// <summary>
    /// One queued or running page load: the page index, the delay to use if it must be retried, and
    /// the holder of the task once MakeTaskForRequest creates it.
    /// </summary>
    [DontHide]
    [DontObfuscate]
    public class AsyncDataSourcePageRequest
    {
        public AsyncDataSourcePageRequest(int index, int retryDelay) 
        {
            _index = index;
            _retryDelay = retryDelay;
        }
        private int _index;
        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        private int _retryDelay;
        public int RetryDelay
        {
            get { return _retryDelay; }
            set { _retryDelay = value; }
        }
        private AsyncDataSourcePageTaskHolder _pageTask;
        public AsyncDataSourcePageTaskHolder TaskHolder
        { 
            get { return _pageTask; }
            set { _pageTask = value;  }
        }
        private bool _isDone;
        public bool IsDone
        { 
            get { return _isDone; }
            set { _isDone = value; }
        }
    }

    [DontHide]
    [DontObfuscate]
    public class AsyncVirtualDataSourceProviderWorker
    {
        /// <summary>
        /// DoWork starts a new request only while fewer than this many requests are in Tasks.
        /// </summary>
        [DontObfuscate]
        protected const int MaxSimultaneousExecutingTasks = 2;
        /// <summary>
        /// Retry delays in milliseconds. RetryIndex doubles the delay starting from
        /// InitialRetryDelay (200, 400, 800, ...) and compares the current delay against this
        /// value.
        /// </summary>
        [DontObfuscate]
        protected const int MaxRetryDelay = 20000;
        [DontObfuscate]
        protected const int InitialRetryDelay = 200;

        /// <summary>
        /// Pending requests. High priority requests go to the front, so they are dequeued next.
        /// Both collections are guarded by SyncLock.
        /// </summary>
        LinkedList<AsyncDataSourcePageRequest> _requests = new LinkedList<AsyncDataSourcePageRequest>();
        /// <summary>
        /// Requests whose tasks are running. DoWork snapshots this list before waiting, so the wait
        /// can happen outside the lock.
        /// </summary>
        IList<AsyncDataSourcePageRequest> _tasks = new List<AsyncDataSourcePageRequest>();

        protected Object SyncLock = new Object();
        
        private bool _running = true;

        int _pageSizeRequested;
        int _actualPageSize;
        /// <summary>
        /// -1 means the total count is not yet known, and IsLastPage returns false in that state.
        /// </summary>
        int _actualCount = -1;
        /// <summary>
        /// Set only while DoWork is idle in AwaitChanges. SignalChangesOcurred completes it and
        /// clears it, so each wait is released at most once.
        /// </summary>
        TaskCompletionSource<bool> _waitForChanges;
        int _timeoutMilliseconds;
        IDataSourceSchema _actualSchema;
        /// <summary>
        /// Weak references, so the worker does not keep the callback or the context alive. The
        /// getters below return null once the target is collected, or after Shutdown sets these
        /// fields to null.
        /// </summary>
        WeakReference _pageLoaded;
        WeakReference _executionContext;
        bool _populatedActualPageSize;

        public AsyncVirtualDataSourceProviderWorker(AsyncVirtualDataSourceDataProviderWorkerSettings settings)
        {
            _running = true;
            _pageSizeRequested = settings.PageSizeRequested;
            // Starts equal to the requested size until a subclass sets the real size through
            // ActualPageSize.
            _actualPageSize = _pageSizeRequested;
            _timeoutMilliseconds = settings.TimeoutMilliseconds;

            _pageLoaded = new WeakReference(settings.PageLoaded);
            _executionContext = new WeakReference(settings.ExecutionContext);
        }
        [DontObfuscate]
        protected IList<AsyncDataSourcePageRequest> Tasks
        {
            get
            {
                return _tasks;
            }
        }
        [DontObfuscate]
        protected DataSourcePageLoadedCallback PageLoaded
        {
            get
            {
                if (_pageLoaded == null)
                {
                    return null;
                }
                return (DataSourcePageLoadedCallback)_pageLoaded.Target;
            }
        }
        [DontObfuscate]
        protected IDataSourceExecutionContext ExecutionContext
        {
            get
            {
                if (_executionContext == null)
                {
                    return null;
                }
                return (IDataSourceExecutionContext)_executionContext.Target;
            }
        }
        [DontObfuscate]
        protected int ActualPageSize
        {
            get
            {
                return _actualPageSize;
            }
            set
            {
                _actualPageSize = value;
            }
        }
        [DontObfuscate]
        protected int ActualCount
        {
            get
            {
                return _actualCount;
            }
            set
            {
                _actualCount = value;
            }
        }
        [DontObfuscate]
        protected IDataSourceSchema ActualSchema
        {
            get
            {
                return _actualSchema;
            }
            set 
            { 
                _actualSchema = value; 
            }
        }
        [DontObfuscate]
        protected bool PopulatedActualPageSize
        {
            get
            {
                return _populatedActualPageSize;
            }
            set
            {
                _populatedActualPageSize = value;
            }
        }


        public bool IsRunning
        {
            get { return _running;  }
            protected set { _running = value;  }
        }
        public virtual bool AddPageRequest(int pageIndex, DataSourcePageRequestPriority priority)
        {
            return this.AddPageRequestWithRetry(pageIndex, priority, InitialRetryDelay);
        }

        /// <summary>
        /// Callers hold SyncLock here. Clearing the field after SetResult makes repeated signals
        /// before the next wait harmless, since a second SetResult on the same source would throw.
        /// </summary>
        protected virtual void SignalChangesOcurred()
        {
            if (null != _waitForChanges)
            {
                _waitForChanges.SetResult(true);
            }
            _waitForChanges = null;
        }

        /// <summary>
        /// Idles the loop until a request change or Shutdown signals it, or until the timeout
        /// passes. The source is published under the lock so that concurrent callers see it.
        /// </summary>
        protected virtual void AwaitChanges()
        {
            TaskCompletionSource<bool> source = new TaskCompletionSource<bool>();
            lock (SyncLock)
            {
                _waitForChanges = source;
            }

            // Wait returns false on timeout, and the loop then simply re-checks the queues. Any
            // exception from the wait is ignored.
            try
            {
                source.Task.Wait((int)_timeoutMilliseconds);
            }
            catch (Exception)
            {

            }

            
        }

        /// <summary>
        /// Duplicate page indexes are not filtered, so each call queues a new request. Once
        /// IsShutdown is true, the method returns false and queues nothing.
        /// </summary>
        public bool AddPageRequestWithRetry(int pageIndex, DataSourcePageRequestPriority priority, int retryDelay)
        {
            lock (this.SyncLock)
            {
                if (this.IsShutdown)
                {
                    return false;
                }

                if (priority == DataSourcePageRequestPriority.High)
                {
                    _requests.AddFirst(new AsyncDataSourcePageRequest(pageIndex, retryDelay));
                }
                else
                {
                    _requests.AddLast(new AsyncDataSourcePageRequest(pageIndex, retryDelay));
                }
                
                this.SignalChangesOcurred();
                return true;
            }
        }

        /// <summary>
        /// Removes only the first pending request with this index. A request already moved into
        /// Tasks keeps running.
        /// </summary>
        public virtual void RemovePageRequest(int pageIndex)
        {
            lock (this.SyncLock)
            {
                LinkedListNode<AsyncDataSourcePageRequest> foundNode = null;
                for (LinkedListNode<AsyncDataSourcePageRequest> x = this._requests.First; x != null; x = x.Next)
                {
                    if (x.Value.Index == pageIndex)
                    {
                        foundNode = x;
                        break;
                    }
                }
                if (null != foundNode)
                {
                    this._requests.Remove(foundNode);
                }
                this.SignalChangesOcurred();    
            }
        }

        public bool IsShutdown { get; set; }

        public void RemoveAllPageRequests()
        {
            lock (this.SyncLock)
            {
                _requests.Clear();
                this.SignalChangesOcurred();
            }
        }

        /// <summary>
        /// Afterwards AddPageRequestWithRetry returns false and the PageLoaded and ExecutionContext
        /// getters return null. The signal releases an idle DoWork, which then sees _running as
        /// false and exits.
        /// </summary>
        public void Shutdown()
        {
            lock (this.SyncLock)
            {
                this._pageLoaded = null;

                this._executionContext = null;
                this.IsShutdown = true;
                _running = false;
                this.SignalChangesOcurred();
            }
        }

        [DontObfuscate]
        protected virtual void Initialize()
        {}

        /// <summary>
        /// For a completed task the hooks run in this order: GetTaskDataHolder and GetTasksData
        /// under SyncLock while the snapshot is taken, GetCompletedTaskData outside the lock,
        /// RemoveCompletedTaskData under the lock, then ProcessCompletedTask outside it. The
        /// completed argument is the index into the snapshot.
        /// </summary>
        [DontObfuscate]
        protected virtual AsyncVirtualDataSourceProviderTaskDataHolder GetTaskDataHolder()
        {
            return null;
        }

        [DontObfuscate]
        protected virtual void GetTasksData(AsyncVirtualDataSourceProviderTaskDataHolder holder)
        {
        }

        [DontObfuscate]
        protected virtual void RemoveCompletedTaskData(AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder, int completed)
        {
        }

        [DontObfuscate]
        protected virtual void GetCompletedTaskData(AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder, int completed)
        {
        }

        /// <summary>
        /// Blocks until one task finishes or the timeout passes. Task.WaitAny returns the finished
        /// task's index in the array, or -1 on timeout. Every request passed in must already have a
        /// TaskHolder with a non-null Task.
        /// </summary>
        [DontObfuscate]
        protected virtual int CheckAndPotentiallyWaitOnTasks(AsyncDataSourcePageRequest[] currentTasks)
        {
            return Task.WaitAny(currentTasks.Select(t => t.TaskHolder.Task).ToArray(), (int)_timeoutMilliseconds);
        }

        /// <summary>
        /// Main loop, intended to run on a worker thread. It returns only when _running becomes
        /// false.
        /// </summary>
        [DontObfuscate]
        protected void DoWork()
        {
            this.Initialize();

            do
            {
                int currentTaskCount;
                AsyncDataSourcePageRequest[] currentTasks = null;
                AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder = null;
                lock (SyncLock)
                {
                    currentTaskCount = _tasks.Count;

                    // At most one request is started per iteration, and only while fewer than
                    // MaxSimultaneousExecutingTasks are running. For example, with two tasks
                    // running, new requests stay in the queue until one completes.
                    if (_requests.First != null && currentTaskCount < MaxSimultaneousExecutingTasks)
                    {
                        LinkedListNode<AsyncDataSourcePageRequest> requestedIndex = _requests.First;
                        _requests.RemoveFirst();
                        this.MakeTaskForRequest(requestedIndex.Value, requestedIndex.Value.RetryDelay);

                        // Re-read because MakeTaskForRequest is where a subclass adds the request
                        // to Tasks.
                        currentTaskCount = _tasks.Count;
                    }

                    if (currentTaskCount > 0)
                    {
                        // The copy is taken under the lock so the wait below can run without
                        // blocking callers that add or remove requests.
                        currentTasks = new AsyncDataSourcePageRequest[currentTaskCount];

                        for (int i = 0; i < currentTaskCount; i++)
                        {
                            currentTasks[i] = _tasks[i];
                        }
                        taskDataHolder = this.GetTaskDataHolder();
                        this.GetTasksData(taskDataHolder);
                    }
                }
                
                if(currentTasks != null && currentTasks.Length > 0)
                {

                    int completed = this.CheckAndPotentiallyWaitOnTasks(currentTasks);

                    // Shutdown may have happened during the wait, in which case the completed task
                    // is not processed.
                    if(!_running) {
                        break;
                    }
                    // A result of -1 means the wait timed out with nothing finished. The loop then
                    // goes round again and may start another request.
                    if(completed >= 0) {
                        AsyncDataSourcePageRequest request = currentTasks[completed];
                        this.GetCompletedTaskData(taskDataHolder, completed);
                        lock (SyncLock)
                        {
                            _tasks.Remove(request);
                            this.RemoveCompletedTaskData(taskDataHolder, completed);
                        }
                            
                        // Runs outside the lock so the subclass can call AddPageRequestWithRetry
                        // or RetryIndex, both of which take SyncLock themselves.
                        ProcessCompletedTask(request.TaskHolder, request.RetryDelay, request.Index, taskDataHolder);
                    }
                }
                else {
                    this.AwaitChanges();
                }
            } while (_running);    
        }

        [DontObfuscate]
        protected virtual void MakeTaskForRequest(AsyncDataSourcePageRequest request, int retryDelay)
        { }

        [DontObfuscate]
        protected virtual void ProcessCompletedTask(AsyncDataSourcePageTaskHolder task, int retryDelay, int index, AsyncVirtualDataSourceProviderTaskDataHolder taskDataHolder)
        { }

        /// <summary>
        /// Schedules a low priority re-request through the execution context after currentDelay
        /// milliseconds, and passes twice that delay for the next attempt. For example, a delay of
        /// 200 re-queues the page after 200 ms with 400 as its next delay. Without a live execution
        /// context, it shuts the worker down instead.
        /// </summary>
        [DontObfuscate]
        protected void RetryIndex(int pageIndex, int currentDelay)
        {
            int nextDelay = currentDelay * 2;
            if (currentDelay > AsyncVirtualDataSourceProviderWorker.MaxRetryDelay)
            {
                this.RemovePageRequest(pageIndex);
            }
            if (_executionContext == null)
            {
                this.Shutdown();
                return;
            }
            IDataSourceExecutionContext context = _executionContext.Target as IDataSourceExecutionContext;
            if(null == context)
            {
                this.Shutdown();
                return;
            }
            context.ExecuteDelayed(()=>
            {
                this.AddPageRequestWithRetry(pageIndex, DataSourcePageRequestPriority.Low, nextDelay);

            }, currentDelay);
        }
        /// <summary>
        /// True when fewer than a full page of items remains from this page's start. Example: with
        /// count 250 and page size 100, page 2 gives 250 - 200 = 50 &lt; 100, so true, while page 1
        /// gives 150, so false. With count 200, page 1 gives 100, which is not less than 100, so
        /// false.
        /// </summary>
        [DontObfuscate]
        protected bool IsLastPage( int pageIndex )
        {
            if( this._actualCount < 0 )
            {
                return false;
            }
            if( ( this._actualCount - ( pageIndex * this._actualPageSize ) ) < this._actualPageSize )
            {
                return true;
            }
            return false;
        }
    }
}
