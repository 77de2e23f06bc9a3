/*
 * Shows five mode buttons and highlights the one matching the mode held in the first entry of the
 * view model's Bluetooth data list. When the page appears, it reads that mode at once, then polls
 * it once a second until the page disappears. Appearing and disappearing also set the view model's
 * RequestScreenVisible flag. A tap on any button stores that button's mode value on the view model
 * and marks a set request with a zeroed try count.
 */
using RALTEVO.ViewModel;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Control : ContentPage
    {
        private class Control_Data
        {
            public string Title { get; set; }
            public string Content { get; set; }
            public string Icon { get; set; }
            public int Index { get; set; }
        }

        ListView m_Contro_listView;
        Label m_labelTitle;
        bool m_pageVisible = false;

        /// <summary>
        /// 0xFF matches no button, so no box is lit until a mode is read from the view model.
        /// </summary>
        private byte m_nMode = 0xFF;
        public Control()
        {
            InitializeComponent();
            // One recognizer is shared by all five buttons, so btnModeClick tells them apart by
            // sender.
            TapGestureRecognizer tap = new TapGestureRecognizer();
            tap.Tapped += btnModeClick;

            btnMode1.GestureRecognizers.Add(tap);
            btnMode2.GestureRecognizers.Add(tap);
            btnMode3.GestureRecognizers.Add(tap);
            btnMode4.GestureRecognizers.Add(tap);
            btnMode5.GestureRecognizers.Add(tap);


        }

        /// <summary>
        /// Every box is greyed first, then only the box numbered 1 to 5 that equals m_nMode turns
        /// green; any other value leaves all five grey.
        /// </summary>
        void changeColor()
        {
            imgMode1.Source = "con_box_grey.png";
            imgMode2.Source = "con_box_grey.png";
            imgMode3.Source = "con_box_grey.png";
            imgMode4.Source = "con_box_grey.png";
            imgMode5.Source = "con_box_grey.png";

            if (m_nMode == 1)
                imgMode1.Source = "con_box_green.png";
            else if (m_nMode == 2)
                imgMode2.Source = "con_box_green.png";
            else if (m_nMode == 3)
                imgMode3.Source = "con_box_green.png";
            else if (m_nMode == 4)
                imgMode4.Source = "con_box_green.png";
            else if (m_nMode == 5)
                imgMode5.Source = "con_box_green.png";
        }



        /// <summary>
        /// Device.StartTimer repeats while this returns true, so the timer stops on its first tick
        /// after OnDisappearing clears m_pageVisible.
        /// </summary>
        bool runTimer()
        {

            if (m_pageVisible == true)
            {
                BluetoothDataViewModel carViewModel = BindingContext as BluetoothDataViewModel;
                // The float is truncated to a byte, so 3.0 selects box 3; the comparison skips
                // redrawing when the mode is unchanged.
                if (m_nMode != (byte)carViewModel.m_BtDataList[0].m_fValue)
                {
                    m_nMode = (byte)carViewModel.m_BtDataList[0].m_fValue;
                    changeColor();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void OnAppearing()
        {
            BluetoothDataViewModel carViewModel = BindingContext as BluetoothDataViewModel;

            base.OnAppearing();
            m_pageVisible = true;

            // Reading the mode here lights the right box immediately, instead of waiting a second
            // for the first timer tick.
            m_nMode = (byte)carViewModel.m_BtDataList[0].m_fValue;
            changeColor();
            Device.StartTimer(TimeSpan.FromMilliseconds(1000), runTimer);

            carViewModel.RequestScreenVisible = true;

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            BluetoothDataViewModel carViewModel = BindingContext as BluetoothDataViewModel;
            carViewModel.RequestScreenVisible = false;
            m_pageVisible = false;

        }

        public void btnModeClick(object sender, EventArgs args)
        {
            BluetoothDataViewModel carViewModel = BindingContext as BluetoothDataViewModel;
            if (carViewModel != null)
            {
                // Taps are ignored while EcuModeRequestCode equals ECU_SET_REQUEST.
                if (carViewModel.EcuModeRequestCode != (ushort)EnumEcuValue.ECU_SET_REQUEST)
                {
                    if (sender == btnMode1)
                        carViewModel.EcuModeRequestValue = (ushort)EnumEcuValue.ECU_MODE1;
                    else if (sender == btnMode2)
                        carViewModel.EcuModeRequestValue = (ushort)EnumEcuValue.ECU_MODE2;
                    else if (sender == btnMode3)
                        carViewModel.EcuModeRequestValue = (ushort)EnumEcuValue.ECU_MODE3;
                    else if (sender == btnMode4)
                        carViewModel.EcuModeRequestValue = (ushort)EnumEcuValue.ECU_MODE4;
                    else if (sender == btnMode5)
                        carViewModel.EcuModeRequestValue = (ushort)EnumEcuValue.ECU_MODE5;


                    // Setting the flag after the value means the request is marked only once its
                    // mode value is stored; the try count restarts at zero.
                    carViewModel.EcuModeRequestFlag = (ushort)EnumEcuValue.ECU_SET_REQUEST;
                    carViewModel.EcuModeTryCount = 0;
                }
            }
        }


    }
}
