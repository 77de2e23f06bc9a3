using System;

namespace Infragistics.Portable
{
    //	Summary:	Interface for an object pool
    internal interface IPool<T>
    {
		/// <summary>
		/// Clears this instance.
		/// </summary>
        void Clear();

		/// <summary>
		/// Gets or sets the create.
		/// </summary>
		/// <value>The create.</value>
        Func<T> Create { get; set; }

		/// <summary>
		/// Gets or sets the disactivate.
		/// </summary>
		/// <value>The disactivate.</value>
        Action<T> Disactivate { get; set; }

		/// <summary>
		/// Gets or sets the activate.
		/// </summary>
		/// <value>The activate.</value>
        Action<T> Activate { get; set; }

		/// <summary>
		/// Gets or sets the destroy.
		/// </summary>
		/// <value>The destroy.</value>
        Action<T> Destroy { get; set; }
    }
}
