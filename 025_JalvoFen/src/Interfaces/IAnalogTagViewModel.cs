/*
 * Contract exposing an analog tag's time-value series along with Minimum and Maximum doubles.
 */
using JalvoFen.Model;
using System.Collections.ObjectModel;

namespace JalvoFen.Interfaces
{
    public interface IAnalogTagViewModel
    {
        ObservableCollection<TALDATRATagValue> TimeValueCollection { get; }
        double Minimum { get; }
        double Maximum { get; }
    }
}
