/*
 * Shows a page of live readings split into two groups: six ECU entries and forty OBD entries. The
 * values come from the page's BindingContext, used as a BluetoothDataViewModel. On appearing, the
 * page sets a visibility flag, rebuilds both groups from the view model and starts a 100 ms timer.
 * Each tick refreshes the values that changed and rebinds the list. Once the page disappears, the
 * flag clears and the next tick stops the timer.
 */
using System;
using System.Collections.ObjectModel;
using RALTEVO.ViewModel;
using Syncfusion.SfChart.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Realtime_List : ContentPage
    {
        ObservableCollection<EcuDataListViewModel> EcuDataList;
        ObservableCollection<GroupedBluetoothData> EcuGroup { get; set; }
        /// <summary>
        /// Both groups are created once in the constructor and refilled on each appearance, so the
        /// same objects stay inside EcuGroup.
        /// </summary>
        GroupedBluetoothData AuxGroup;
        GroupedBluetoothData ObdGroup;


        
        /// <summary>
        /// The lifecycle handlers set this flag and the timer callback reads it, so it decides
        /// whether the timer keeps running.
        /// </summary>
        bool m_bRealTimeListVisible = false;


        public Realtime_List()
        {
            InitializeComponent();
            EcuDataList = new ObservableCollection<EcuDataListViewModel>();

            EcuGroup = new ObservableCollection<GroupedBluetoothData>();
            
            AuxGroup = new GroupedBluetoothData()
            {
                strLongName = AppResources.EcuDataTitle,
                strShortName = "e"
            };

            ObdGroup = new GroupedBluetoothData()
            {
                strLongName = AppResources.ObdDataTitle,
                strShortName = "o"
            };

            Realtime_ListView.ItemTapped += OnListTapped;
        }


        private void Realtime_List_Init()
        {

            var vm = (this.BindingContext as BluetoothDataViewModel);
            EcuGroup.Clear();
            EcuDataList.Clear();
            AuxGroup.Clear();
            ObdGroup.Clear();

            // View-model indexes 0 to 5 are the ECU entries, while nIndex keeps each entry's
            // position within its own group.
            for (int i = 0; i < 6; i++)
            {
                // The first value is formatted with one decimal place, so a reading of 12.34 shows
                // as "12.3".
                AuxGroup.Add(new EcuDataListViewModel()
                {
                    strTitle = vm.getTitle(i), bEcuData = true, bGraph = true, nIndex = i, strValue = String.Format("{0:F1}", vm.getObdValue(i))
                });
            }

            // OBD entry i reads view-model index 6 + i, so entry 0 maps to 6 and entry 39 maps to
            // 45.
            for (int i = 0; i < 40; i++)
            {
                ObdGroup.Add(new EcuDataListViewModel()
                {
                    strTitle = vm.getTitle(6 + i), bEcuData = false, bGraph = true, nIndex = i, strValue = String.Format("{0:F1}", vm.getObdValue(6 + i))
                });
            }

            EcuGroup.Add(AuxGroup);
            EcuGroup.Add(ObdGroup);

            Realtime_ListView.ItemsSource = EcuGroup;
        }

        bool runTimer()
        {
            if (m_bRealTimeListVisible)
            {
                string strValue = "";
                var vm = (this.BindingContext as BluetoothDataViewModel);

                for (int i = 0; i < 6; i++)
                {
                    var item = AuxGroup[i];
                    strValue = vm.getValueString(i, true);

                    // Only strings that differ are written back to their entries.
                    if (item.strValue != strValue)
                    {
                        AuxGroup[i].strValue = strValue;
                    }
                }

                for (int i = 0; i < 40; i++)
                {
                    var item = ObdGroup[i];
                    strValue = vm.getValueString(6 + i, true);

                    if (item.strValue != strValue)
                    {
                        ObdGroup[i].strValue = strValue;
                    }
                }

                // Clearing ItemsSource and then setting it again makes the ListView rebind every
                // row on each tick.
                Realtime_ListView.ItemsSource = null;
                Realtime_ListView.ItemsSource = EcuGroup;

                // Returning true keeps Device.StartTimer calling back, and returning false stops
                // it.
                return true;
            }
            else
                return false;

        }

        public void OnListTapped(object obj, ItemTappedEventArgs args)
        {
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            m_bRealTimeListVisible = true;
            Realtime_List_Init();
            // Init runs before the timer starts because runTimer indexes AuxGroup[0..5] and
            // ObdGroup[0..39].
            Device.StartTimer(TimeSpan.FromMilliseconds(100), runTimer);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            m_bRealTimeListVisible = false;
        }
    }
}
