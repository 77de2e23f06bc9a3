/*
 * Declares a callback type and a contract for running callbacks immediately, queued, queued for
 * animation or after a millisecond delay, and for reading relative time.
 */
namespace Infragistics.Core.Controls
{
	public delegate void ExecutionContextExecuteCallback();

	public interface IExecutionContext
	{
		void Execute(ExecutionContextExecuteCallback callback);
		void EnqueueAction(ExecutionContextExecuteCallback callback);
		void EnqueueAnimationAction(ExecutionContextExecuteCallback callback);
		void ExecuteDelayed(ExecutionContextExecuteCallback callback, int delayMilliseconds);
		long GetCurrentRelativeTime();
	}
}
