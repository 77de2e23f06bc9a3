using Infragistics.Portable;

namespace Infragistics.Portable
{
    using Infragistics.Portable.Controls;
    using System.Collections.Generic;

    /// <summary>
    /// A base type for custom component content. Usages should inherit the custom content or composite custom content
    /// instead of this directly.
    /// </summary>
	internal abstract class BaseCustomContent
    {
		/// <summary>
		/// Platform hooks. The public wrappers keep CurrentPosition, IsPositionRelative and IsOpen
		/// in step with them.
		/// </summary>
		protected abstract void UpdateRelativePositionCore(double x, double y);
        protected abstract void UpdatePositionCore(double x, double y);
        protected abstract void EnsureShownCore();
        protected abstract void EnsureHiddenCore();
		protected abstract void DestroyCore();

		public abstract object NativeContent { get; }

		public abstract Size GetDesiredSize();

        public Point CurrentPosition { get; set; }

		public BaseCustomContent()
		{
			this.CurrentPosition = new Point(0,0);
		}

        /// <summary>
        /// Updates the position of this element.
        /// </summary>
        public virtual void UpdatePosition(double x, double y)
        {
            // State is recorded before the core call, so the core can read it.
            this.IsPositionRelative = false;
            this.CurrentPosition = new Point(x, y);

            this.UpdatePositionCore(x, y);
        }

        /// <summary>
        /// Updates the position of this element relative to the parent container.
        /// </summary>
        public virtual void UpdateRelativePosition(double x, double y)
        {
            this.IsPositionRelative = true;
            this.CurrentPosition = new Point(x, y);

            this.UpdateRelativePositionCore(x, y);
        }

        public bool IsPositionRelative { get; set; }

        /// <summary>
        /// Ensures that the native control is shown.
        /// </summary>
        public virtual void EnsureShown()
        {
            // The guard makes repeated calls cheap. IsOpen is set only after the core call, so an
            // exception there leaves it false.
            if (!this.IsOpen)
            {
                this.EnsureShownCore();
                this.IsOpen = true;
            }
        }
        
        /// <summary>
        /// Ensures that the native control is hidden.
        /// </summary>
        public virtual void EnsureHidden()
        {
            if (this.IsOpen)
            {
                this.EnsureHiddenCore();
                this.IsOpen = false;
            }
        }

        /// <summary>
        /// Indicates whether or not the native control should be shown.
        /// </summary>
        public bool IsOpen { get; protected set; }

		/// <summary>
		/// Destroys the native custom content.
		/// </summary>
		public virtual void Destroy()
		{
			// Hides first, so IsOpen is false and EnsureHiddenCore has run before DestroyCore.
			this.EnsureHidden();
			this.DestroyCore();
		}

        /// <summary>
        /// Returns a list of names that serve as a breakdown for all the categories.
        /// </summary>
		public virtual List<string> GetCategoryNames()
        {
            // Null means the content has no category names.
            return null;
        }
    }
}
