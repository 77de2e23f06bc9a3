using Infragistics.Portable.Runtime;

using System.Collections.ObjectModel;

using Infragistics.Controls.Gauges.Implementation;

namespace Infragistics.XamarinForms.Controls.Gauges
{
    /// <summary>
    /// Represents a collection of `RadialGaugeRange` objects.
    /// </summary>
    public class RadialGaugeRangeCollection :  System.Collections.ObjectModel.ObservableCollection<RadialGaugeRange>
    {
        /// <summary>
        /// Creates a new `RadialGaugeRangeCollection` instance.
        /// </summary>        
        public RadialGaugeRangeCollection() 
            
        {
            
        }
    }
    
}
