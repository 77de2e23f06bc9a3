using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace RALTEVO.ViewModel
{
    /// <summary>
    /// One row of the realtime list: a reading's title and its value text.
    /// </summary>
    public class EcuDataListViewModel : INotifyPropertyChanged
    {
        string _strTitle;
        string _strValue;

        public string strTitle { get => _strTitle; set { _strTitle = value; OnPropertyChanged(); } }
        public string strValue { get => _strValue; set { _strValue = value; OnPropertyChanged(); } }
        public bool bEcuData { get; set; }
        public bool bGraph { get; set; }
        public int nIndex { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string name = null) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

    }

    /// <summary>
    /// A group of rows of the realtime list (module readings, OBD readings) with its header.
    /// </summary>
    public class GroupedBluetoothData : ObservableCollection<EcuDataListViewModel>
    {
        public string strLongName { get; set; }
        public string strShortName { get; set; }
    }
}
