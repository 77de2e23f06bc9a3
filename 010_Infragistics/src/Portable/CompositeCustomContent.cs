using Infragistics.Portable;

namespace Infragistics.Portable
{
	/// <summary>
	/// A base type for a platform-specific composition of multiple custom contents. This class is meant
	/// to be inherited in specific implemenations.
	/// </summary>
	internal abstract class CompositeCustomContent : BaseCustomContent
	{
		protected CompositeCustomContent()
		{
		}

		protected abstract void AddChildContentCore(BaseCustomContent content);
		protected abstract void RemoveChildContentCore(BaseCustomContent content);
		protected abstract void RemoveChildContentAtIndexCore(int index);

		protected abstract void InsertChildContentAtIndexCore(BaseCustomContent content, int index);
		protected abstract BaseCustomContent GetChildContentAtIndexCore(int index);
		protected abstract int GetChildContentCountCore();
        
		/// <summary>
		/// Adds a custom content to this composite custom content.
		/// </summary>
		public virtual void AddChildContent(BaseCustomContent content)
 		{
			// Public members are virtual pass-throughs to the abstract cores. Index meaning and
			// range checks are left to the subclass.
			this.AddChildContentCore(content);
		}

		/// <summary>
		/// Removes a custom content from this composite custom content.
		/// </summary>
		public virtual void RemoveChildContent(BaseCustomContent content)
 		{
			this.RemoveChildContentCore(content);
		}

		/// <summary>
		/// Removes a custom content from this composite custom content at the specified index.
		/// </summary>
		public virtual void RemoveChildContentAtIndex(int index)
		{
			this.RemoveChildContentAtIndexCore(index);
		}

		/// <summary>
		/// Inserts a custom content into this composite custom content at the specified index.
		/// </summary>
		public virtual void InsertChildContentAtIndex(BaseCustomContent content, int index)
		{
			this.InsertChildContentAtIndexCore(content, index);
		}

		/// <summary>
		/// Gets the custom content from this composite custom content at the specified index.
		/// </summary>
		public virtual BaseCustomContent GetChildContentAtIndex(int index)
		{
			return this.GetChildContentAtIndexCore(index);
		}

		/// <summary>
		/// Returns the number of child custom contents in this composite custom content.
		/// </summary>
		public virtual int GetChildContentCount()
		{
            return this.GetChildContentCountCore();
		}

        /// <summary>
        /// Hooks around a child update; empty by default.
        /// </summary>
        public virtual void OnBeforeUpdateChildContent(CustomContent newContent)
        {

        }

        public virtual void OnAfterUpdateChildContent(CustomContent newContent)
        {

        }

        /// <summary>
        /// Begin and end notifications are meant to bracket a batch of child changes; the base
        /// cores do nothing.
        /// </summary>
        public virtual void NotifyBeginUpdate()
        {
            this.NotifyBeginUpdateCore();
        }

        protected virtual void NotifyBeginUpdateCore()
        {

        }

        public virtual void NotifyEndUpdate()
        {
            this.NotifyEndUpdateCore();
        }

        protected virtual void NotifyEndUpdateCore()
        {

        }
	}
}
