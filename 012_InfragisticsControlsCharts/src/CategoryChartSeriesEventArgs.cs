/*
 * Wraps an internal event-args object in a public one. The constructor stores the implementation
 * and links it back to this wrapper. The Series getter turns the internal series into its public
 * counterpart through WidgetUtilities.
 */
using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using CategoryChartSeriesEventArgsImplementation = Infragistics.Controls.Charts.Implementation.CategoryChartSeriesEventArgs;


namespace Infragistics.Controls.Charts
{
    public  class CategoryChartSeriesEventArgs: IWidgetExternalObject
    {
        internal readonly CategoryChartSeriesEventArgsImplementation _implementation;

        internal CategoryChartSeriesEventArgs(CategoryChartSeriesEventArgsImplementation impl)
        {
            this._implementation = impl;
            // Back-link so code holding only the implementation can reach this wrapper.
            this._implementation.ExternalObject = this;
        }

        static CategoryChartSeriesEventArgs()
        {
            // Runs once before the type is first used, so external-object registration is done
            // before any wrapping happens.
            DataChartExternalObjectRegistration.Init();
        }

        internal CategoryChartSeriesEventArgsImplementation Implementation
        {
            get
            {
                return this._implementation;
            }
        }

        object IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }

        /// <summary>
        /// Gets the series associated with the event.
        /// </summary>
        public Series Series
        {
            get
            {
                // The cast fails with InvalidCastException if the converted object is not a
                // Series; a null result passes through.
                return (Series)WidgetUtilities.ToExternalObject(this.Implementation.Series);
            }
        }
    }
}
