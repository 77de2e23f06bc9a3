using System;
using Infragistics.Controls.Charts;
using impl = Infragistics.Controls.Charts.Implementation;
using Windows = System.Windows; using Media = Infragistics.Controls; using Infragistics.Portable.Runtime; using System.Collections; using Infragistics.Core; namespace Infragistics.Controls.Charts
{
	/// <summary>
    /// The base class of the CategoryAxis family.
    /// </summary>
    /// <remarks><para>Category axes place values along their tickmarks sequentially,
    /// each with the same amount of space.
    /// </para>
	/// </remarks>
    public abstract class CategoryAxisBase : Axis
    {
        /// <summary>
        /// Internal only, so the hierarchy can be built only from engine axes.
        /// </summary>
        internal CategoryAxisBase(impl::CategoryAxisBase impl) : base(impl)
        {
        }


        /// <summary>
        /// Gets or sets the value to use for this CategoryAxisBase's Gap.
        /// </summary>
        /// <remarks><para>This value determines the percentage of space of each category
        /// that will leave blank on either
        /// side of the marker.</para>
        ///</remarks>
        public double Gap
        {
            get
            {
                return this.Implementation.Gap;
            }

            set
            {
                this.Implementation.Gap = value;
            }
        }
        /// <summary>
        /// Gets the new or existing <see cref="impl::CategoryAxisBase"/> instance.
        /// </summary>
        internal new impl::CategoryAxisBase Implementation
        {
            get
            {
                // The base class stores the engine object untyped; this cast relies on every
                // subclass passing an engine category axis.
                return (impl::CategoryAxisBase)this._implementation;
            }
        }

        /// <summary>
        /// Gets the number of items that are or will be mapped to this CategoryAxisBase.
        /// </summary>
		public int ItemsCount
		{
			get
			{
				// Follows the bound data; a change arrives as a property change, not as a value
				// the app sets.
				return this.Implementation.ItemsCount;
			}
		}
        /// <summary>
        /// Gets or sets the value to use for this CategoryAxisBase's ItemsSource.
        /// </summary>
        public System.Collections.IEnumerable ItemsSource
        {
            get
            {
                return this.Implementation.ItemsSource;
            }

            set
            {
                // When the app edits the collection without the engine noticing, the Notify
                // methods below tell the axis what changed.
                this.Implementation.ItemsSource = value;
            }
        }

        /// <summary>
        /// Gets or sets the amount of overlap in the spacing between each category.
        /// </summary>
		public double Overlap
		{
            get
            {
                return this.Implementation.Overlap;
            }

            set
            {
                this.Implementation.Overlap = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the category is specially clustered
        /// to represent data, all matching the same intervals of the axis,
        /// so that comparison data is more easily identified.
        /// </summary>
        /// <value><c>true</c> if UseClusteringMode; otherwise, <c>false</c>.</value>
		public bool UseClusteringMode
		{
			get
			{
				return this.Implementation.UseClusteringMode;
			}

			set
			{
				this.Implementation.UseClusteringMode = value;
			}
		}

        /// <summary>
        /// Gets the bounding box in its scaled representation, for the category at where <paramref name="point"/> would be on the axis.
        /// </summary>
        /// <param name="point">The point that would be on the axis.</param>
        /// <param name="useInterpolation">If set to <c>true</c>, gets the position value based on relative distance to nearest category.</param>
        /// <param name="singularWidth">Specifies that each category will have the same fixed width. Can be used when not all categories contain values.</param>
        public Infragistics.Core.Rect GetCategoryBoundingBox(Infragistics.Core.Point point, bool useInterpolation, double singularWidth)
        {
            // The point and the returned rectangle are converted between the public and engine
            // geometry types in both directions.
            return Infragistics.Core.APIConverter.Convert(this.Implementation.GetCategoryBoundingBox(Infragistics.Core.APIConverter.Convert(point), useInterpolation, singularWidth));
        }
        /// <summary>
        /// Notifies the axis that a data refresh is necessary due to data clear.
        /// </summary>
        public void NotifyClearItems()
        {
            this.Implementation.NotifyClearItems();
        }

        /// <summary>
        /// Notifies the axis that a data refresh is necessary due to data insert.
        /// </summary>
        /// <param name="index">The index that has been inserted.</param>
        /// <param name="newItem">The new item that was inserted.</param>
        public void NotifyInsertItem(int index, object newItem)
        {
            // The index has to match the position in ItemsSource after the insert, so the axis
            // stays in step with the data.
            this.Implementation.NotifyInsertItem(index, newItem);
        }

        /// <summary>
        /// Notifies the axis that a data refresh is necessary due to data removal.
        /// </summary>
        /// <param name="index">The index that has been removed.</param>
        /// <param name="oldItem">The item that was removed.</param>
        public void NotifyRemoveItem(int index, object oldItem)
        {
            // Call after the item is removed from ItemsSource, passing the index it had.
            this.Implementation.NotifyRemoveItem(index, oldItem);
        }

        /// <summary>
        /// Notifies the axis that a data refresh is necessary due to data reset.
        /// </summary>
        /// <param name="index">The index that was replaced.</param>
        /// <param name="oldItem">The item that was replaced.</param>
        /// <param name="newItem">The new item that was arranged into said index.</param>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            // Used for a replacement at one index; the item count does not change.
            this.Implementation.NotifySetItem(index, oldItem, newItem);
        }

        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);

            switch (propertyName)
            {
                case nameof(impl::CategoryAxisBase.Gap):
                case nameof(impl::CategoryAxisBase.ItemsCount):
                case nameof(impl::CategoryAxisBase.ItemsSource):
                case nameof(impl::CategoryAxisBase.Overlap):
                case nameof(impl::CategoryAxisBase.UseClusteringMode):
                    OnPropertyChanged(propertyName);
                    break;
            }
        }
        /// <summary>
        /// Converts a scaled value to an unscaled one.
        /// </summary>
        /// <param name="unscaledValue">The scaled value to convert.</param>
        /// <returns>The unscaled value of the provided value.</returns>
        public double UnscaleValue(double unscaledValue)
        {
            // The parameter is the scaled value, whatever its name says; the result is in the
            // axis's unscaled units.
            return this.Implementation.UnscaleValue(unscaledValue);
        }
	}
}
