using Infragistics.Portable;

namespace Infragistics.Portable
{
	/// <summary>
	/// Represents a custom component container which exposes access to the underlying rendering context.
	/// </summary>
	internal abstract class CustomRenderingContainer : CustomContent
    {
        protected CustomRenderingContainer()
        {
        }

		/// <summary>
		/// Retrieves the current rendering context. Heights and widths specified when drawing will be limited to 
		/// the currently set width and height. This can and should be updated via SetSize call.
		/// </summary>
		public abstract RenderingContext GetRenderingContext();


		/// <summary>
		/// Lets the custom content know its final size. This method will be called each time an update occurs. The provided
		/// rendering context is only valid for the current size.
		/// </summary>
		public abstract void SetSize(int newWidth, int newHeight);

		/// <summary>
		/// No-op by default; platforms that need a refresh or setup step override these.
		/// </summary>
		public virtual void EnsureRefreshed()
        {
            
        }

		public virtual void EnsureRenderContextReady()
        {
            
        }

		/// <summary>
		/// Enqueues an action (to be performed in the UI thread) that needs to be deferred because it requires a native element which has not been created prior to render.
		/// </summary>
		public abstract void DeferAction(System.Action actionToDefer);


		/// <summary>
		/// Virtual here and unrelated to ComponentContainer.SkipDetachCleanup.
		/// </summary>
		public virtual bool SkipDetachCleanup { get; set; }
    }
}
