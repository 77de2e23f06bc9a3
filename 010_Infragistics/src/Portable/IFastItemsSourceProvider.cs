using System.Collections;
using Infragistics.Core.FastData;

namespace Infragistics.Portable
{
    /// <summary>
    /// Interface for an optional provider for fast items sources of other raw data sources
    /// </summary>
    public interface IFastItemsSourceProvider
    {
		/// <summary>
		/// Gets the fast items source.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <returns></returns>
        IFastItemsSource GetFastItemsSource( IEnumerable target );

		/// <summary>
		/// Releases the fast items source.
		/// </summary>
		/// <param name="itemsSource">The items source.</param>
		/// <returns></returns>
        IFastItemsSource ReleaseFastItemsSource( IEnumerable itemsSource );
    }
}
