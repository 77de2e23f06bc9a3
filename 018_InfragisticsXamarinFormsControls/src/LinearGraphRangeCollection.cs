using Infragistics.Portable.Runtime;

using System.Collections.ObjectModel;

using Infragistics.Controls.Gauges.Implementation;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents a collection of `LinearGraphRange` objects.
    /// </summary>
    public class LinearGraphRangeCollection :  System.Collections.ObjectModel.ObservableCollection<LinearGraphRange>
    {
        /// <summary>
        /// Creates a new `LinearGraphRangeCollection` instance.
        /// </summary>        
        public LinearGraphRangeCollection() 
            
        {
            
        }
    }
    
}
