/*
 * An observable list of StackedFragmentSeries that adds no members to ObservableCollection.
 */
using System.Runtime.CompilerServices;
using System.Collections.ObjectModel;

using Infragistics.XamarinForms.Controls;

namespace Infragistics.XamarinForms.Controls.Charts 
{
    public class StackedSeriesCollection : ObservableCollection<StackedFragmentSeries> {
	}

}
