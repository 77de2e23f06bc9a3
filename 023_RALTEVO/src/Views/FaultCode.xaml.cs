/*
 * Shows the vehicle's diagnostic trouble codes, read from the ten ObdDtcNo slots of the
 * BluetoothDataViewModel found in BindingContext, in two list views: one for portrait and one for
 * landscape. While the page is visible, a one-second timer calls displayDtcCode. That method
 * compares the slots with a cached copy in m_nDtc and, on a change, rebuilds the shared list by
 * decoding each non-zero code into text and looking up its description. The read and clear buttons
 * set an OBD mode request flag on the view model and wipe both the slots and the cache, so the
 * next reply counts as new. OnSizeAllocated swaps between the two layouts by aspect ratio.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;

namespace RALTEVO.Views
{
    public partial class FaultCode : ContentPage
    {
        /// <summary>
        /// Looks up a description for a decoded code string such as "P0133".
        /// </summary>
        public FaultCodeDatabase m_dbDtc;
        /// <summary>
        /// One collection backs both orientation list views, so a rebuild is seen in whichever
        /// layout is showing.
        /// </summary>
        public ObservableCollection<Dtc> m_FaultCodeList;

        /// <summary>
        /// Last size seen by OnSizeAllocated, kept so the layout is swapped only when the size
        /// really changes.
        /// </summary>
        private double width;
        private double height;
        /// <summary>
        /// Holds the last database lookup result from decodeDtc; makeFaultCode draws its entries
        /// from it.
        /// </summary>
        List<Dtc> dtc;

        /// <summary>
        /// Set in OnAppearing and cleared in OnDisappearing; runTimer returns false once it is
        /// false, which stops the timer.
        /// </summary>
        private bool m_pageVisible = false;
        public FaultCode()
        {
            InitializeComponent();

            m_dbDtc = new FaultCodeDatabase();


            m_FaultCodeList = new ObservableCollection<Dtc>();


            FaultCodeListView_v.ItemsSource = m_FaultCodeList;
            FaultCodeListView_h.ItemsSource = m_FaultCodeList;
            FaultCodeListView_v.ItemTapped += OnFaultCodeList_Tapped;
            FaultCodeListView_h.ItemTapped += OnFaultCodeList_Tapped;

            // One recognizer serves all four buttons, and the handler tells them apart by sender,
            // so each action works the same in both orientations.
            TapGestureRecognizer tapGesture = new TapGestureRecognizer();

            tapGesture.Tapped += (sender, e) =>
            {
                if (sender == btnReadCodes_v || sender == btnReadCodes_h)
                {
                    btnReadCodesClick(sender, e);
                }
                else if (sender == btnDeleteCodes_v || sender == btnDeleteCodes_h)
                {
                    btnDeleteCodesClick(sender, e);
                }
            };
            btnReadCodes_v.GestureRecognizers.Add(tapGesture);
            btnReadCodes_h.GestureRecognizers.Add(tapGesture);
            btnDeleteCodes_v.GestureRecognizers.Add(tapGesture);
            btnDeleteCodes_h.GestureRecognizers.Add(tapGesture);
        }

        private void btnReadCodesClick(object sender, EventArgs args)
        {
            requestDtcCode();
        }

        private void btnDeleteCodesClick(object sender, EventArgs args)
        {
            requestDtcClear();
        }

        /// <summary>
        /// Fills the list with 0 to 9 entries, each copied from an entry picked at random from the
        /// dtc field. That field is only set by decodeDtc, so this needs a lookup to have run
        /// first.
        /// </summary>
        public void makeFaultCode()
        {
            Random rand = new Random();
            int dtccount = rand.Next(0, 10);
            int count = dtc.Count;

            if (m_FaultCodeList.Count > 0)
            {
                m_FaultCodeList.Clear();
            }
            for (int i = 0; i < dtccount; i++)
            {
                int iCount = rand.Next(0, count - 1);
                Dtc item = new Dtc();
                item.No = dtc[iCount].No;
                item.Dtcs = dtc[iCount].Dtcs;
                item.Comment = dtc[iCount].Comment;
                item.Icon = dtc[iCount].Icon;
                m_FaultCodeList.Add(item);

            }
        }

        /// <summary>
        /// Shows the tapped code and its description in a toast, then resets SelectedItem on both
        /// lists so no row stays highlighted.
        /// </summary>
        public void OnFaultCodeList_Tapped(object obj, ItemTappedEventArgs args)
        {
            Dtc item = args.Item as Dtc;

            DependencyService.Get<IAndroidPopUp>().ShowToast("You selected" + item.Dtcs + "\n " + item.Comment);
            FaultCodeListView_v.SelectedItem = null;
            FaultCodeListView_h.SelectedItem = null;
        }

        /// <summary>
        /// Cache of the raw 16-bit codes last displayed; index i mirrors ObdDtcNo(i+1), and 0 marks
        /// an empty slot.
        /// </summary>
        private ushort[] m_nDtc = new ushort[10];
        private int m_nDtcCnt = 0;
        private ushort m_nDtcState = 0;

        /// <summary>
        /// Zeroes the view model slots and the cache together, then detaches both list views. The
        /// list stays blank until displayDtcCode sees new non-zero codes and reattaches the
        /// collection. Callers check the view model for null first; this method does not.
        /// </summary>
        private void clearDtcInfo()
        {
            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;


            m_nDtcCnt = 0;
            // The assignment expression writes 0 to the view model slot and yields that 0 for the
            // cache, so each line clears both.
            m_nDtc[0] = (ushort)(ViewModel.ObdDtcNo1 = 0);
            m_nDtc[1] = (ushort)(ViewModel.ObdDtcNo2 = 0);
            m_nDtc[2] = (ushort)(ViewModel.ObdDtcNo3 = 0);
            m_nDtc[3] = (ushort)(ViewModel.ObdDtcNo4 = 0);
            m_nDtc[4] = (ushort)(ViewModel.ObdDtcNo5 = 0);
            m_nDtc[5] = (ushort)(ViewModel.ObdDtcNo6 = 0);
            m_nDtc[6] = (ushort)(ViewModel.ObdDtcNo7 = 0);
            m_nDtc[7] = (ushort)(ViewModel.ObdDtcNo8 = 0);
            m_nDtc[8] = (ushort)(ViewModel.ObdDtcNo9 = 0);
            m_nDtc[9] = (ushort)(ViewModel.ObdDtcNo10 = 0);

            FaultCodeListView_v.ItemsSource = null;
            FaultCodeListView_h.ItemsSource = null;
        }

        /// <summary>
        /// Asks for a code read (mode 03) by setting EcuModeRequestFlag and resetting the try
        /// count. bMsg controls the confirmation toast.
        /// </summary>
        private void requestDtcCode(bool bMsg = true)
        {
            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

            if (ViewModel != null)
            {
                // Skips the request, the wipe and the toast when EcuModeRequestCode is already
                // mode 03.
                if (ViewModel.EcuModeRequestCode != OBDConst.CMD_MODE_03)
                {
                    ViewModel.EcuModeRequestFlag = OBDConst.CMD_MODE_03;
                    ViewModel.EcuModeTryCount = 0;


                    clearDtcInfo();

                    if (bMsg)
                    {
                        DependencyService.Get<IAndroidPopUp>().ShowShortToast(AppResources.RequestDtcCode);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as requestDtcCode, but for mode 04, the clear-codes request, with its own
        /// toast text.
        /// </summary>
        private void requestDtcClear(bool bMsg = true)
        {
            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

            if (ViewModel != null)
            {
                if (ViewModel.EcuModeRequestCode != OBDConst.CMD_MODE_04)
                {
                    ViewModel.EcuModeRequestFlag = OBDConst.CMD_MODE_04;
                    ViewModel.EcuModeTryCount = 0;


                    clearDtcInfo();

                    if (bMsg)
                    {
                        DependencyService.Get<IAndroidPopUp>().ShowShortToast(AppResources.RequestDtcClear);
                    }
                }
            }
        }

        /// <summary>
        /// Turns one raw 16-bit code into its five-character form, adds a matching entry with an
        /// icon and description to m_FaultCodeList, and returns the text. Example: 0x4123 gives top
        /// bits 01, so "C", then (0x4123&gt;&gt;12)&amp;3 = 0, then the nibbles 1, 2, 3, for
        /// "C0123". 0x0133 gives "P0133".
        /// </summary>
        private string decodeDtc(ushort nDtc)
        {
            string sDtc = "";
            byte nDtcDigit = 0;
            Dtc item = new Dtc();

            // The top two bits choose the letter and icon; all four values 0 to 3 are covered, so
            // sDtc always gets a letter.
            nDtcDigit = (byte)((nDtc >> 14) & 0x00000003);
            switch (nDtcDigit)
            {
                case 0:
                    sDtc = "P";
                    item.Icon = "Faultcode_P.png";
                    break;

                case 1:
                    sDtc = "C";
                    item.Icon = "Faultcode_C.png";
                    break;

                case 2:
                    sDtc = "B";
                    item.Icon = "Faultcode_B.png";
                    break;

                case 3:
                    sDtc = "U";
                    item.Icon = "Faultcode_U.png";
                    break;
            }
            // Bits 13 and 12 give one decimal digit, 0 to 3.
            nDtcDigit = (byte)((nDtc >> 12) & 0x00000003);
            sDtc += string.Format("{0}", nDtcDigit);
           
            // The remaining three nibbles are printed as single uppercase hex digits, 0 to F.
            nDtcDigit = (byte)((nDtc >> 8) & 0x0000000F);
            sDtc += string.Format("{0:X}", nDtcDigit);
            
            nDtcDigit = (byte)((nDtc >> 4) & 0x0000000F);
            sDtc += string.Format("{0:X}", nDtcDigit);
           
            nDtcDigit = (byte)((nDtc) & 0x0000000F);
            sDtc += string.Format("{0:X}", nDtcDigit);


            // Numbers the entries from 1 in the order they are added, because displayDtcCode
            // clears the list before decoding.
            item.No =  m_FaultCodeList.Count + 1;
            item.Dtcs = sDtc;
            // The description stays empty when the lookup returns null or no rows; only the first
            // row's comment is used.
            dtc = (List<Dtc>)m_dbDtc.GetDtcInfo(sDtc);
            item.Comment = "";
            if (dtc != null)
            {
                if (dtc.Count > 0)
                {
                    item.Comment = dtc[0].Comment;
                }
            }
            
            m_FaultCodeList.Add(item);

            return sDtc;
        }

        /// <summary>
        /// Returns true as soon as a non-zero view model slot differs from its cached value. Slots
        /// that read 0 are skipped, so a slot dropping to zero does not count as a change.
        /// </summary>
        private bool checkDtcUpdate()
        {
            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

            if (ViewModel.ObdDtcNo1 != 0)
            {
                if (m_nDtc[0] != ViewModel.ObdDtcNo1)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo2 != 0)
            {
                if (m_nDtc[1] != ViewModel.ObdDtcNo2)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo3 != 0)
            {
                if (m_nDtc[2] != ViewModel.ObdDtcNo3)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo4 != 0)
            {
                if (m_nDtc[3] != ViewModel.ObdDtcNo4)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo5 != 0)
            {
                if (m_nDtc[4] != ViewModel.ObdDtcNo5)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo6 != 0)
            {
                if (m_nDtc[5] != ViewModel.ObdDtcNo6)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo7 != 0)
            {
                if (m_nDtc[6] != ViewModel.ObdDtcNo7)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo8 != 0)
            {
                if (m_nDtc[7] != ViewModel.ObdDtcNo8)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo9 != 0)
            {
                if (m_nDtc[8] != ViewModel.ObdDtcNo9)
                {
                    return true;
                }
            }
            if (ViewModel.ObdDtcNo10 != 0)
            {
                if (m_nDtc[9] != ViewModel.ObdDtcNo10)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs on every timer tick. It rebuilds when checkDtcUpdate reports a change, and also
        /// whenever the list is empty, so with no codes it checks again on each tick. It copies the
        /// non-zero slots into the cache, refills the list in slot order and reattaches it to both
        /// views.
        /// </summary>
        private void displayDtcCode()
        {
            if (checkDtcUpdate() || m_FaultCodeList.Count == 0)
            {
                RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

                int nCnt =0;

                // Resets the whole cache first, so slots that are now 0 do not keep old codes.
                for (int i = 0; i < 10; i ++)
                {
                    m_nDtc[i] = 0;
                }

                if (ViewModel.ObdDtcNo1 != 0)
                {
                    nCnt++;
                    m_nDtc[0] = ViewModel.ObdDtcNo1;
                }
                if (ViewModel.ObdDtcNo2 != 0)
                {
                    nCnt++;
                    m_nDtc[1] = ViewModel.ObdDtcNo2;
                }
                if (ViewModel.ObdDtcNo3 != 0)
                {
                    nCnt++;
                    m_nDtc[2] = ViewModel.ObdDtcNo3;
                }
                if (ViewModel.ObdDtcNo4 != 0)
                {
                    nCnt++;
                    m_nDtc[3] = ViewModel.ObdDtcNo4;
                }
                if (ViewModel.ObdDtcNo5 != 0)
                {
                    nCnt++;
                    m_nDtc[4] = ViewModel.ObdDtcNo5;
                }
                if (ViewModel.ObdDtcNo6 != 0)
                {
                    nCnt++;
                    m_nDtc[5] = ViewModel.ObdDtcNo6;
                }
                if (ViewModel.ObdDtcNo7 != 0)
                {
                    nCnt++;
                    m_nDtc[6] = ViewModel.ObdDtcNo7;
                }
                if (ViewModel.ObdDtcNo8 != 0)
                {
                    nCnt++;
                    m_nDtc[7] = ViewModel.ObdDtcNo8;
                }
                if (ViewModel.ObdDtcNo9 != 0)
                {
                    nCnt++;
                    m_nDtc[8] = ViewModel.ObdDtcNo9;
                }
                if (ViewModel.ObdDtcNo10 != 0)
                {
                    nCnt++;
                    m_nDtc[9] = ViewModel.ObdDtcNo10;
                }

                // Clears before decoding, because decodeDtc appends and numbers entries from the
                // current count.
                if (m_FaultCodeList.Count >0)
                {
                    m_FaultCodeList.Clear();
                }

                for(int i = 0; i < 10; i++)
                {
                    if (m_nDtc[i] != 0)
                    {
                        decodeDtc(m_nDtc[i]);
                    }
                
                }
                // Reattaches the collection, because clearDtcInfo may have set ItemsSource to
                // null.
                FaultCodeListView_v.ItemsSource = m_FaultCodeList;
                FaultCodeListView_h.ItemsSource = m_FaultCodeList;
            }
        }

        /// <summary>
        /// Puts the view model into code mode, hides its request screen, and records the current
        /// ObdDtcState so that only later changes raise a toast. It then starts the polling timer.
        /// Nothing starts if BindingContext is not the expected view model.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

            if (ViewModel != null)
            {
                ViewModel.ObdDtcMode = true;
                ViewModel.RequestScreenVisible = false;
                m_pageVisible = true;
                m_nDtcState = ViewModel.ObdDtcState;
                // Device.StartTimer repeats runTimer every second on the UI thread for as long as
                // runTimer returns true.
                Device.StartTimer(TimeSpan.FromMilliseconds(1000), runTimer);
            }
        }

        /// <summary>
        /// Leaves code mode and resets the request flag and result on the view model. Clearing
        /// m_pageVisible makes the next tick return false, which ends the timer.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

            if (ViewModel != null)
            {
                ViewModel.ObdDtcMode = false;
                ViewModel.ObdDtcRequest = false;
                ViewModel.ObdDtcRequestResult = 0;
            }
            m_pageVisible = false;

        }

        /// <summary>
        /// One tick: refreshes the code list, and when ObdDtcState has changed since the last tick,
        /// stores the new value and shows getDtcState's text once. It returns true to keep the
        /// timer going; if the view model is missing, it does nothing but keeps ticking while the
        /// page is visible.
        /// </summary>
        private bool runTimer()
        {
            if (m_pageVisible)
            {
                RALTEVO.ViewModel.BluetoothDataViewModel ViewModel = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;

                if (ViewModel != null)
                {
                    displayDtcCode();

                    if (m_nDtcState != ViewModel.ObdDtcState)
                    {
                        m_nDtcState = ViewModel.ObdDtcState;
                        DependencyService.Get<IAndroidPopUp>().ShowToast(ViewModel.getDtcState());
                    }
                }

                return true;
            }
            return false;
        }

        bool _isRefreshing = false;


        bool m_bIsRefreshing = false;

        /// <summary>
        /// Called for each size pass; landscape (width greater than height) shows FaultLayout_h,
        /// and any other shape shows FaultLayout_v.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

            // Comparing with the stored size avoids replacing Content again when the size has not
            // changed.
            if (width != this.width || height != this.height)
            {
                this.width = width;
                this.height = height;

                if (width > height)
                {
                    Content = FaultLayout_h;
                }
                else
                {
                    Content = FaultLayout_v;
                }
            }
        }
    }
}
