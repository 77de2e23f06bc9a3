/*
 * Tracks the native object produced by a subclass's UpdateContentCore and reports whether the
 * latest update replaced it.
 */
namespace Infragistics.Portable
{
	internal abstract class CustomContent : BaseCustomContent
    {
		protected abstract object UpdateContentCore(object currenData, object currentContent, CustomContentUpdateInfo updateInfo);

		public bool IsNewNativeContent { get; set; }

        public CustomContent()
		{
			this.CurrentContent = null;
		}

		public object CurrentContent { get; set; }

		/// <summary>
		/// Updates the platform-specific custom content given the data and platform-specific content.
		/// </summary>
		public virtual void UpdateContent(object currentData, CustomContentUpdateInfo updateInfo)
		{
 			var newContent = this.UpdateContentCore(currentData, this.CurrentContent, updateInfo);

			// This is a reference comparison on object: true only when UpdateContentCore returned
			// a different instance than the one passed in.
			this.IsNewNativeContent = !(this.CurrentContent == newContent);

			this.CurrentContent = newContent;
		}

		public override object NativeContent
		{
			get
			{
				return this.CurrentContent;
			}
		}
    }
}
