/*
 * Shows one data item as a live chart on a Xamarin.Forms page and can export its points to a CSV
 * file. The constructor records whether the item comes from the auxiliary ECU or from OBD-II and
 * builds the title. initChart reads Y-axis limits from a BluetoothDataViewModel BindingContext and
 * binds a new empty collection to the chart. OnAppearing starts a 10 ms timer that keeps running
 * while the page is visible.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RALTEVO.ViewModel;
using System.IO;
using Prism.Mvvm;

namespace RALTEVO.Views
{   
    public partial class Realtime_Chart : ContentPage
    {
        public static int m_nChart_Data_Chart;
        public ChartDataItemCollection Chart_Data { get; set; }
        public string FpsText { get; set; }

        bool m_bEcuData = false;
        int m_nItemIndex = 0;
        string m_strItemTitle = "";


        bool Realtime_Chart_Visible = true;

        public Realtime_Chart(bool bEcuData, int nIndex, string strTitle)
        {
            InitializeComponent();

            // ECU DATA OR NOT
            m_bEcuData = bEcuData;
            m_nItemIndex = nIndex;

            // The suffix tells the two data sources apart in the displayed title and in the saved
            // file name.
            if (bEcuData)
            {
                m_strItemTitle = strTitle + " [ AUX ECU ]";
            }
            else
            {
                m_strItemTitle = strTitle + " [ OBD-II ]";
            }
        }     

        public void initChart()
        {
            BluetoothDataViewModel mBluetoothDataViewModel = BindingContext as BluetoothDataViewModel;

            // Only OBD-II items take their Y range from the view model, looked up by item index;
            // ECU items keep the chart's own range. If BindingContext is not a
            // BluetoothDataViewModel, the cast gives null and these calls throw.
            if (!m_bEcuData)
            {
                Chart_Graph.YAxisMaximumValue = (double)mBluetoothDataViewModel.getItemMax(m_nItemIndex);
                Chart_Graph.YAxisMinimumValue = (double)mBluetoothDataViewModel.getItemMin(m_nItemIndex);
            }
            
            GenerateData();

            Chart_Graph.ItemsSource = Chart_Data;
        }

        public void OnBtnSave_Clicked(object sender, EventArgs e)
        {

            DateTime dt = System.DateTime.Now;
            // The title becomes part of a file name, so slashes are replaced with spaces.
            string mTitle = m_strItemTitle.Replace('/', ' ');
          
            // Each date and time part is zero-padded; for example, 9:05:03 gives the suffix
            // _090503.
            string mySaveFileName = string.Format("{0}_{1:0000}{2:00}{3:00}_{4:00}{5:00}{6:00}.csv", mTitle, dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            string mySaveData = "";

            bool bChartSaveSucceed = false;

            // Make Save Data
            mySaveData = string.Format("BRILALIX UNCLE CHIP\r\n");

            // Writes one Y value per line with one decimal, so 12.345 becomes 12.3.
            for(int i=0;i< Chart_Data.Count; i++)
            {
                mySaveData += string.Format("{0:F1}\r\n", Chart_Data[i].fY_Axis);
            }
            
                 // Create File
            if (bChartSaveSucceed = DependencyService.Get<ISaveAndLoad>().MakeFolder("/raltevo"))
                bChartSaveSucceed = DependencyService.Get<ISaveAndLoad>().CreateCsvFile(mySaveFileName, mySaveData);
            
            // Show Toast Message
            if (bChartSaveSucceed)
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(AppResources.SaveFilePass);
            else
                DependencyService.Get<IAndroidPopUp>().ShowShortToast(AppResources.SaveFileFail);
        }



        Boolean runTimer()
        {

            // Returning false tells Device.StartTimer to stop calling this method.
            if (Realtime_Chart_Visible)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        void GenerateData()
        {
            Chart_Data = new ChartDataItemCollection();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Chart_Title.Text = m_strItemTitle;

            // Make Sure for Chart Data Update
            Realtime_Chart_Visible = true;
            Xamarin.Forms.Device.StartTimer(TimeSpan.FromMilliseconds(10), runTimer);

           

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Clearing the flag makes the next timer tick return false, which ends the timer.
            Realtime_Chart_Visible = false;
        }
    }
}
