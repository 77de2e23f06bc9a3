namespace Infragistics.Portable.Controls
{
    //	Summary:	Interface for Renderable classes that can be Scheduled by the RenderScheduler.
    internal interface ISchedulableRender
    {
		/// <summary>
		/// Gets or sets Boolean that indicates whether the class is Dirty (needs to be Repainted).
		/// </summary>
		/// <value>The is dirty.</value>
        bool IsDirty { get; set; }

		/// <summary>
		/// Performs necessary updates to make IsDirty false
		/// </summary>
		/// <param name="clearRect">if set to <c>true</c> [clear rect].</param>
        void Undirty(bool clearRect );

		/// <summary>
		/// Gets Integer that defines the sort order at which this class should be Rendered.
		/// </summary>
		/// <value>The index.</value>
        int Index { get; }

		/// <summary>
		/// Does necessary manupulation of the Renderer after Render.
		/// </summary>
        void PostRender();

		/// <summary>
		/// Does necessary manupulation of the Renderer before Render.
		/// </summary>
        void PreRender();
    }
}
