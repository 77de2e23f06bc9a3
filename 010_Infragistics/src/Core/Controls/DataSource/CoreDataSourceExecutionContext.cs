/*
 * Implements the execution context by sending every callback to the main thread through
 * PlatformUtilities. EnqueueAction and Execute behave identically here, and ExecuteDelayed widens
 * the millisecond delay to long before scheduling.
 */
using Infragistics.Controls.DataSource.Implementation;

namespace Infragistics.Core.Controls.DataSource
{
    class CoreDataSourceExecutionContext : IDataSourceExecutionContext
    {
        public void EnqueueAction( DataSourceExecutionContextExecuteCallback callback )
        {
            PlatformUtilities.InvokeOnMainThread(callback.Invoke);
        }

        public void Execute( DataSourceExecutionContextExecuteCallback callback )
        {
            PlatformUtilities.InvokeOnMainThread(callback.Invoke );
        }

        public void ExecuteDelayed( DataSourceExecutionContextExecuteCallback callback, int delayMilliseconds )
        {
            PlatformUtilities.InvokeOnMainThreadAfter(callback.Invoke, (long)delayMilliseconds);
        }
    }

}
