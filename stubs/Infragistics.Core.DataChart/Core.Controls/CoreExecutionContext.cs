// Stand-in: the engine's own execution context (no platform loop): runs callbacks at once, delayed ones on a timer.
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Infragistics.Core.Controls
{
    internal class CoreExecutionContext : IExecutionContext
    {
        private static readonly Stopwatch Clock = Stopwatch.StartNew();

        public void Execute(ExecutionContextExecuteCallback callback) { callback(); }
        public void EnqueueAction(ExecutionContextExecuteCallback callback) { callback(); }
        public void EnqueueAnimationAction(ExecutionContextExecuteCallback callback) { callback(); }
        public void ExecuteDelayed(ExecutionContextExecuteCallback callback, int delayMilliseconds) { Task.Delay(delayMilliseconds).ContinueWith(t => callback()); }
        public long GetCurrentRelativeTime() { return Clock.ElapsedMilliseconds; }
    }
}
