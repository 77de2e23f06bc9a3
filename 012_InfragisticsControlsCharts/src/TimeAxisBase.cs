namespace Infragistics.Controls.Charts
{
    using System;
    using Infragistics.Core;
    using Infragistics.Core.Media;
    using Infragistics.Core.Primitives;
    using Infragistics.Core.Layouts;
    using Infragistics.Core.Delegates;

    /// <summary>
    /// Represents a category axis that plots items based on a time measure unit.
    /// </summary>
    [Infragistics.Portable.Runtime.TSWidgetIncludeDepends("Infragistics.FastItemDateTimeColumn")]
    public abstract class TimeAxisBase : Infragistics.Controls.Charts.CategoryAxisBase
    {
        #region Constructors\Initialization

        /// <summary>
        /// Internal constructor, so only types in this assembly derive from this abstract axis. The
        /// engine object is stored by the base chain.
        /// </summary>
        internal TimeAxisBase(Infragistics.Controls.Charts.Implementation.TimeAxisBase impl) : base(impl) { }


        #endregion //Constructors\Initialization

       

        #region ActualMaximumValue

        /// <summary>
        /// Gets the calculated actual maximum value.
        /// </summary>
        public System.DateTime ActualMaximumValue
        {
            get
            {
                // DateTime values pass between wrapper and engine without conversion.
                return this.Implementation.ActualMaximumValue;
            }
        }



        #endregion //ActualMaximumValue

        #region ActualMinimumValue

        /// <summary>
        /// Gets the calculated actual minimum value.
        /// </summary>
        public System.DateTime ActualMinimumValue
        {
            get
            {
                return this.Implementation.ActualMinimumValue;
            }
        }



        #endregion //ActualMinimumValue

        #region DateTimeMemberPath

        /// <summary>
        /// Gets or sets the path to the source member that represents values on this axis.
        /// </summary>
        public string DateTimeMemberPath
        {
            get
            {
                return this.Implementation.DateTimeMemberPath;
            }

            set
            {
                this.Implementation.DateTimeMemberPath = value;
            }
        }



        #endregion //DateTimeMemberPath

        #region IWidgetExternalObject implementation

        internal new Infragistics.Controls.Charts.Implementation.TimeAxisBase Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.TimeAxisBase)this._implementation;
            }
        }



        #endregion IWidgetExternalObject implementation

        #region IsDataPreSorted

        /// <summary>
        /// Gets or sets value indicating whether source data is already sorted by the values on the time axis.
        /// </summary>
        public bool IsDataPreSorted
        {
            get
            {
                return this.Implementation.IsDataPreSorted;
            }

            set
            {
                // Forwarded unchanged. This wrapper does not check whether the data really is
                // sorted.
                this.Implementation.IsDataPreSorted = value;
            }
        }



        #endregion //IsDataPreSorted

        #region MaximumValue

        /// <summary>
        /// Gets or sets the maximum value.
        /// </summary>
        public System.DateTime MaximumValue
        {
            get
            {
                return this.Implementation.MaximumValue;
            }

            set
            {
                this.Implementation.MaximumValue = value;
            }
        }



        #endregion //MaximumValue

        #region MinimumValue

        /// <summary>
        /// Gets or sets the minimum value.
        /// </summary>
        public System.DateTime MinimumValue
        {
            get
            {
                return this.Implementation.MinimumValue;
            }

            set
            {
                this.Implementation.MinimumValue = value;
            }
        }



        #endregion //MinimumValue


        #region Instance Methods

        #region GetIndexClosestToUnscaledValue

        /// <summary>
        /// Gets the index of column closest to the unscaled value.
        /// </summary>
        /// <param name="unscaledValue">Unscaled value.</param>
        /// <returns>Index of column closest to the unscaled value.</returns>
        public int GetIndexClosestToUnscaledValue(double unscaledValue)
        {
            // Delegates directly to the engine; the wrapper adds no range or NaN check on
            // unscaledValue.
            return this.Implementation.GetIndexClosestToUnscaledValue(unscaledValue);
        }


        #endregion //GetIndexClosestToUnscaledValue

        #region NotifyDataChanged

        /// <summary>
        /// Notifies the axis that the underlying data has changed without a list changed event being fired.
        /// </summary>
        public void NotifyDataChanged()
        {
            // Meant for data edited in place without a change event. This wrapper only forwards
            // the call and adds no work of its own.
            this.Implementation.NotifyDataChanged();
        }


        #endregion //NotifyDataChanged

        #endregion //Instance Methods


        #region Override implementation of IDynamicPropertyHelper

        /// <summary>
        /// Base names are relayed first, then these six. The Actual values appear here, so
        /// listeners hear when the engine recalculates them, not only when the user-set bounds
        /// change.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ActualMaximumValue":
                case "ActualMinimumValue":
                case "DateTimeMemberPath":
                case "IsDataPreSorted":
                case "MaximumValue":
                case "MinimumValue":
                    this.OnPropertyChanged(propertyName);
                    break;
            }
        }

        #endregion
    }
}
