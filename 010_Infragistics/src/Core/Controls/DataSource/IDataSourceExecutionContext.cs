using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Repesents a context object upon which operations may be performed against a data source.
    /// </summary>
    [DontHide]
    [TSWidget]
    public interface IDataSourceExecutionContext
    {
        /// <summary>
        /// Executes the specified callback under this execution context.
        /// </summary>
        /// <param name="callback">The callback.</param>
        [JsonAPISuppressWidgetMember]
        void Execute(DataSourceExecutionContextExecuteCallback callback);

        /// <summary>
        /// Enqueues an action for execution in the execution context.
        /// </summary>
        /// <remarks>
        /// This method is not guaranteed to execute the callback immediately.  Use it when latency is unimportant, but you are in a time-critical context (such as the UI thread) 
        /// that must not be blocked by the potentially lengthy execution involved.
        /// </remarks>
        /// <param name="callback">The callback.</param>
        [JsonAPISuppressWidgetMember]
        void EnqueueAction(DataSourceExecutionContextExecuteCallback callback);

        /// <summary>
        /// Executes the specified callback, delayed by the specified number of milliseconds.
        /// </summary>
        /// <param name="callback">The callback.</param>
        /// <param name="delayMilliseconds">The delay milliseconds.</param>
        [JsonAPISuppressWidgetMember]
        void ExecuteDelayed(DataSourceExecutionContextExecuteCallback callback, int delayMilliseconds);
    }
}
