/*
 * Code-behind for a page that shows six gauge slots, A to F, each drawn twice, once in a vertical
 * (_V) and once in a horizontal (_H) layout, with both copies always updated together. The
 * constructor makes sure six item numbers exist in the application properties under GAUGE1 to
 * GAUGE6, then wires the taps. A double tap on a Bluetooth icon pushes a list page, a single tap
 * on a gauge opens a modal selector for that slot, taps on the connect and log buttons go to their
 * handlers, and a double tap on the methan image opens a control page. Every page opened here gets
 * this page's BluetoothDataViewModel as its binding context. Realtime_Gages_Init later reads each
 * slot's support flag, range, title and unit from that view model and starts a 100 ms timer, while
 * m_bSupport records which slots currently have enabled labels.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.Runtime.CompilerServices;
using RALTEVO.ViewModel;
using Syncfusion.SfGauge.XForms;

namespace RALTEVO.Views
{
    public partial class Realtime_Gauges : ContentPage
    {
        /// <summary>
        /// Per-slot arrays indexed 0 to 5, where index 0 is gauge A and index 5 is gauge F.
        /// m_nGaugeIndex holds the view-model item number that each slot displays and is the key
        /// passed to every view-model lookup in Realtime_Gages_Init.
        /// </summary>
        int[] m_nGaugeIndex = new int[6];
        bool[] m_bGaugeSupport = new bool[6];
        int[] m_nGaugeMin = new int[6];
        int[] m_nGaugeMax = new int[6];
        string[] m_strGaugeTitle = new string[6];
        string[] m_strGaugeScale = new string[6];
        int[] m_nGaugeValue = new int[6];

        /// <summary>
        /// Whether each slot's labels are currently in the enabled style. All entries start false,
        /// so disableSetCompoennts greys every slot until checkSupportComponents turns one on.
        /// </summary>
        bool[] m_bSupport = new bool[6];
        private Random r = new Random();

        bool m_bRealTimeGaugeVisible = false;
        bool m_bGaugeInfoV = false;
        bool m_bGaugeInfoH = false;

        /// <summary>
        /// Shared helper that applies the enabled or disabled look to labels. Every enable and
        /// disable call on this page goes through this one instance.
        /// </summary>
        clsGaugeBrush m_clsGaugeBrush = new clsGaugeBrush();

        private int m_nTimerCnt = 0;

        /// <summary>
        /// Builds the page, seeds any missing gauge assignments in the persistent properties, and
        /// attaches all tap handlers. It does not touch the view model itself; that happens when a
        /// gesture fires or when Realtime_Gages_Init runs.
        /// </summary>
        public Realtime_Gauges()
        {
            bool bAddItem = false;
            
            InitializeComponent();

            // Icons for the on and off states of the Bluetooth, Sysalia and OBD indicators, loaded
            // once here so later state changes can swap sources without reloading files.
            m_imgBluetoothOn = ImageSource.FromFile("Bluetooth_on.png");
            m_imgSysaliaOn = ImageSource.FromFile("Sysalia_on.png");
            m_imgObdOn = ImageSource.FromFile("OBD_on.png");
            m_imgBluetoothOff = ImageSource.FromFile("Bluetooth_off.png");
            m_imgSysaliaOff = ImageSource.FromFile("Sysalia_off.png");
            m_imgObdOff = ImageSource.FromFile("OBD_off.png");

            // For each key that is absent, the slot gets a fixed default item number: A=1, B=12,
            // C=6, D=7, E=17, F=9. On a first run with no keys stored, all six defaults are set
            // and bAddItem becomes true.
            if(!Application.Current.Properties.ContainsKey("GAUGE1"))
            {
                m_nGaugeIndex[0] = 1;
                bAddItem = true;
            }
            if (!Application.Current.Properties.ContainsKey("GAUGE2"))
            {
                m_nGaugeIndex[1] = 12;
                bAddItem = true;
            }
            if (!Application.Current.Properties.ContainsKey("GAUGE3"))
            {
                m_nGaugeIndex[2] = 6;
                bAddItem = true;
            }
            if (!Application.Current.Properties.ContainsKey("GAUGE4"))
            {
                m_nGaugeIndex[3] = 7;
                bAddItem = true;
            }
            if (!Application.Current.Properties.ContainsKey("GAUGE5"))
            {
                m_nGaugeIndex[4] = 17;
                bAddItem = true;
            }
            if (!Application.Current.Properties.ContainsKey("GAUGE6"))
            {
                m_nGaugeIndex[5] = 9;
                bAddItem = true;
            }

            // When at least one key was missing, all six keys are written from m_nGaugeIndex, not
            // only the missing ones.
            if (bAddItem == true)
            {
                Application.Current.Properties["GAUGE1"] = m_nGaugeIndex[0];
                Application.Current.Properties["GAUGE2"] = m_nGaugeIndex[1];
                Application.Current.Properties["GAUGE3"] = m_nGaugeIndex[2];
                Application.Current.Properties["GAUGE4"] = m_nGaugeIndex[3];
                Application.Current.Properties["GAUGE5"] = m_nGaugeIndex[4];
                Application.Current.Properties["GAUGE6"] = m_nGaugeIndex[5];

                // The save is started but not awaited, so the constructor continues while the
                // properties are written.
                Application.Current.SavePropertiesAsync();
            }

            // Double tap on the bluetooth icon will move to RealTimeList page.
            var tapGestureRecognizer = new TapGestureRecognizer();
            // Two taps are required, so a single tap on the icon does nothing. The same recognizer
            // instance is attached to both the vertical and horizontal icons.
            tapGestureRecognizer.NumberOfTapsRequired = 2;
            tapGestureRecognizer.Tapped += (sender, e) =>
            {
                {
                    // The list page gets this page's view model. If BindingContext is not a
                    // BluetoothDataViewModel, the cast yields null and the list page is bound to
                    // null.
                    var pgRealTimeList = new Realtime_List();
                    var vm = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;
                    pgRealTimeList.BindingContext = vm;
                    Navigation.PushAsync(pgRealTimeList);
                }
            };
            img_bluetooth_h.GestureRecognizers.Add(tapGestureRecognizer);
            img_bluetooth_v.GestureRecognizers.Add(tapGestureRecognizer);

            // A single-tap recognizer, using the default tap count of one, shared by all twelve
            // gauge views and the four buttons. The handler works out which control fired by
            // comparing sender against each of them.
            var tapNumberRecognizer = new TapGestureRecognizer();
            tapNumberRecognizer.Tapped += (sender, e) => {
                // -1 means "not a gauge". It stays -1 for the buttons and for any sender that
                // matches nothing, so no selector page opens in those cases.
                int nItem = -1;

                // Slot numbers here are 1-based (A=1 to F=6), unlike the 0-based arrays. For
                // example, a tap on Gauge_C_H sets nItem to 3, which matches array index 2.
                if ((sender == Gauge_A_V) || (sender == Gauge_A_H))
                    nItem = 1;
                else if ((sender == Gauge_B_V) || (sender == Gauge_B_H))
                    nItem = 2;
                else if ((sender == Gauge_C_V) || (sender == Gauge_C_H))
                    nItem = 3;
                else if ((sender == Gauge_D_V) || (sender == Gauge_D_H))
                    nItem = 4;
                else if ((sender == Gauge_E_V) || (sender == Gauge_E_H))
                    nItem = 5;
                else if ((sender == Gauge_F_V) || (sender == Gauge_F_H))
                    nItem = 6;
                else if ((sender == btnConnect) || (sender == btnConnect_h))
                    btnConnectClick(sender, e);
                else if((sender == btnStartLog) || (sender == btnStartLog_h))
                    btnStartLogClick(sender, e);

                // Only gauge taps reach this point with a slot number. The button taps were
                // already handled in the chain above.
                if (nItem != -1)
                {
                    // Opens the selector modally, passing the 1-based slot number and the same
                    // view model, so a choice made there goes to the shared view model rather than
                    // to this page's arrays.
                    var pageItem = new SelectDisplayGauge(nItem);
                    var vm = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;
                    pageItem.BindingContext = vm;

                    Navigation.PushModalAsync(pageItem);
                }
            };
            // Both layout copies of each gauge share one recognizer, so a tap on either copy
            // resolves to the same slot number.
            Gauge_A_V.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_B_V.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_C_V.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_D_V.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_E_V.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_F_V.GestureRecognizers.Add(tapNumberRecognizer);

            Gauge_A_H.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_B_H.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_C_H.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_D_H.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_E_H.GestureRecognizers.Add(tapNumberRecognizer);
            Gauge_F_H.GestureRecognizers.Add(tapNumberRecognizer);

            // The connect and log buttons use the same single-tap recognizer, so their clicks are
            // routed through the sender chain above.
            btnConnect.GestureRecognizers.Add(tapNumberRecognizer);
            btnStartLog.GestureRecognizers.Add(tapNumberRecognizer);
            btnConnect_h.GestureRecognizers.Add(tapNumberRecognizer);
            btnStartLog_h.GestureRecognizers.Add(tapNumberRecognizer);

            // Double Click to open data-logging control window
            var tapDataLogGestureRecognizer = new TapGestureRecognizer();
            // Requires a double tap, which keeps the logging control window from opening on an
            // accidental single tap.
            tapDataLogGestureRecognizer.NumberOfTapsRequired = 2;
            tapDataLogGestureRecognizer.Tapped += (sender, e) => {
                var vm = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;
                // RequestScreenVisible stops a second control page from being stacked while one is
                // already open. This lambda does not null-check vm, so a binding context of
                // another type throws here.
                if(vm.RequestScreenVisible == false)
                {
                    var pageCap = new Control();
                    // The flag is set before the push, so a second double tap that arrives during
                    // navigation sees true and is ignored. Realtime_Gages_Init sets it back to
                    // false.
                    vm.RequestScreenVisible = true;
                    pageCap.BindingContext = vm;
                    Navigation.PushModalAsync(pageCap);
                }
            };
            // The vertical and horizontal methan images share one recognizer, so either layout
            // opens the same control window.
            methan_v_img.GestureRecognizers.Add(tapDataLogGestureRecognizer);
            methan_h_img.GestureRecognizers.Add(tapDataLogGestureRecognizer);
        }

        /// <summary>
        /// Greys out the title, value and scale labels in both layouts for every slot whose
        /// m_bSupport entry is false. Slots already marked supported are left alone, and no flags
        /// are changed.
        /// </summary>
        private void disableSetCompoennts()
        {
            // Each block covers one slot's six labels: title, value and scale, each in the
            // vertical and horizontal layouts.
            if(m_bSupport[0] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_A_V);
                m_clsGaugeBrush.disableLabel(Value_A_V);
                m_clsGaugeBrush.disableLabel(Scale_A_V);
                m_clsGaugeBrush.disableLabel(Title_A_H);
                m_clsGaugeBrush.disableLabel(Value_A_H);
                m_clsGaugeBrush.disableLabel(Scale_A_H);
            }
            if (m_bSupport[1] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_B_V);
                m_clsGaugeBrush.disableLabel(Value_B_V);
                m_clsGaugeBrush.disableLabel(Scale_B_V);
                m_clsGaugeBrush.disableLabel(Title_B_H);
                m_clsGaugeBrush.disableLabel(Value_B_H);
                m_clsGaugeBrush.disableLabel(Scale_B_H);
            }
            if (m_bSupport[2] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_C_V);
                m_clsGaugeBrush.disableLabel(Value_C_V);
                m_clsGaugeBrush.disableLabel(Scale_C_V);
                m_clsGaugeBrush.disableLabel(Title_C_H);
                m_clsGaugeBrush.disableLabel(Value_C_H);
                m_clsGaugeBrush.disableLabel(Scale_C_H);
            }
            if (m_bSupport[3] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_D_V);
                m_clsGaugeBrush.disableLabel(Value_D_V);
                m_clsGaugeBrush.disableLabel(Scale_D_V);
                m_clsGaugeBrush.disableLabel(Title_D_H);
                m_clsGaugeBrush.disableLabel(Value_D_H);
                m_clsGaugeBrush.disableLabel(Scale_D_H);
            }
            if (m_bSupport[4] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_E_V);
                m_clsGaugeBrush.disableLabel(Value_E_V);
                m_clsGaugeBrush.disableLabel(Scale_E_V);
                m_clsGaugeBrush.disableLabel(Title_E_H);
                m_clsGaugeBrush.disableLabel(Value_E_H);
                m_clsGaugeBrush.disableLabel(Scale_E_H);
            }
            if (m_bSupport[5] == false)
            {
                m_clsGaugeBrush.disableLabel(Title_F_V);
                m_clsGaugeBrush.disableLabel(Value_F_V);
                m_clsGaugeBrush.disableLabel(Scale_F_V);
                m_clsGaugeBrush.disableLabel(Title_F_H);
                m_clsGaugeBrush.disableLabel(Value_F_H);
                m_clsGaugeBrush.disableLabel(Scale_F_H);
            }
        }
        /// <summary>
        /// Moves slot nIndex (0 to 5) between the supported and unsupported looks, but only when
        /// bSupport differs from the stored m_bSupport flag. Repeated calls with the same value are
        /// therefore no-ops, which lets a frequent caller pass the flag every time. An nIndex
        /// outside 0 to 5 throws IndexOutOfRangeException on the array access.
        /// </summary>
        private void checkSupportComponents(int nIndex, bool bSupport)
        {
            
            // The flag is updated before restyling, so the next call with the same bSupport skips
            // all this work.
            if(bSupport == true)
            {
                // Enabling only restores the label style. Pointer positions and value text are
                // left as they are for the next update to fill in.
                if (m_bSupport[nIndex] == false)
                {
                    m_bSupport[nIndex] = true;
                    if (nIndex == 0)
                    {
                        m_clsGaugeBrush.enableLabel(Value_A_V);
                        m_clsGaugeBrush.enableLabel(Title_A_V);
                        m_clsGaugeBrush.enableLabel(Value_A_H);
                        m_clsGaugeBrush.enableLabel(Title_A_H);
                        m_clsGaugeBrush.enableLabel(Scale_A_V);
                        m_clsGaugeBrush.enableLabel(Scale_A_H);
                    }
                    else if (nIndex == 1)
                    {
                        m_clsGaugeBrush.enableLabel(Value_B_V);
                        m_clsGaugeBrush.enableLabel(Title_B_V);
                        m_clsGaugeBrush.enableLabel(Value_B_H);
                        m_clsGaugeBrush.enableLabel(Title_B_H);
                        m_clsGaugeBrush.enableLabel(Scale_B_V);
                        m_clsGaugeBrush.enableLabel(Scale_B_H);
                    }
                    else if (nIndex == 2)
                    {
                        m_clsGaugeBrush.enableLabel(Value_C_V);
                        m_clsGaugeBrush.enableLabel(Title_C_V);
                        m_clsGaugeBrush.enableLabel(Value_C_H);
                        m_clsGaugeBrush.enableLabel(Title_C_H);
                        m_clsGaugeBrush.enableLabel(Scale_C_V);
                        m_clsGaugeBrush.enableLabel(Scale_C_H);
                    }
                    else if (nIndex == 3)
                    {
                        m_clsGaugeBrush.enableLabel(Value_D_V);
                        m_clsGaugeBrush.enableLabel(Title_D_V);
                        m_clsGaugeBrush.enableLabel(Value_D_H);
                        m_clsGaugeBrush.enableLabel(Title_D_H);
                        m_clsGaugeBrush.enableLabel(Scale_D_V);
                        m_clsGaugeBrush.enableLabel(Scale_D_H);
                    }
                    else if(nIndex == 4)
                    {
                        m_clsGaugeBrush.enableLabel(Value_E_V);
                        m_clsGaugeBrush.enableLabel(Title_E_V);
                        m_clsGaugeBrush.enableLabel(Value_E_H);
                        m_clsGaugeBrush.enableLabel(Title_E_H);
                        m_clsGaugeBrush.enableLabel(Scale_E_V);
                        m_clsGaugeBrush.enableLabel(Scale_E_H);
                    }
                    else if (nIndex == 5)
                    {
                        m_clsGaugeBrush.enableLabel(Value_F_V);
                        m_clsGaugeBrush.enableLabel(Title_F_V);
                        m_clsGaugeBrush.enableLabel(Value_F_H);
                        m_clsGaugeBrush.enableLabel(Title_F_H);
                        m_clsGaugeBrush.enableLabel(Scale_F_V);
                        m_clsGaugeBrush.enableLabel(Scale_F_H);
                    }
                }
            }
            else
            {
                // Disabling also resets the display, not just the style. Pointers move back to the
                // scale's StartValue and the value labels are cleared, so no stale reading remains
                // on screen.
                if (m_bSupport[nIndex] == true)
                {
                    m_bSupport[nIndex] = false;
                    if (nIndex == 0)
                    {
                        m_clsGaugeBrush.disableLabel(Value_A_V);
                        m_clsGaugeBrush.disableLabel(Title_A_V);
                        m_clsGaugeBrush.disableLabel(Value_A_H);
                        m_clsGaugeBrush.disableLabel(Title_A_H);
                        m_clsGaugeBrush.disableLabel(Scale_A_V);
                        m_clsGaugeBrush.disableLabel(Scale_A_H);
                        // Pointers 0 and 1 of the first scale are both reset in each layout. For
                        // example, a scale starting at 0 puts both needles back to 0.
                        Gauge_A_V.Scales[0].Pointers[0].Value = Gauge_A_V.Scales[0].StartValue;
                        Gauge_A_H.Scales[0].Pointers[0].Value = Gauge_A_H.Scales[0].StartValue;
                        Gauge_A_V.Scales[0].Pointers[1].Value = Gauge_A_V.Scales[0].StartValue;
                        Gauge_A_H.Scales[0].Pointers[1].Value = Gauge_A_H.Scales[0].StartValue;
                        // The value text is emptied in both layouts so the two copies stay
                        // identical.
                        Value_A_V.Text = "";
                        Value_A_H.Text = "";
                    }
                    else if (nIndex == 1)
                    {
                        m_clsGaugeBrush.disableLabel(Value_B_V);
                        m_clsGaugeBrush.disableLabel(Title_B_V);
                        m_clsGaugeBrush.disableLabel(Value_B_H);
                        m_clsGaugeBrush.disableLabel(Title_B_H);
                        m_clsGaugeBrush.disableLabel(Scale_B_V);
                        m_clsGaugeBrush.disableLabel(Scale_B_H);
                        Gauge_B_V.Scales[0].Pointers[0].Value = Gauge_B_V.Scales[0].StartValue;
                        Gauge_B_H.Scales[0].Pointers[0].Value = Gauge_B_H.Scales[0].StartValue;
                        Gauge_B_V.Scales[0].Pointers[1].Value = Gauge_B_V.Scales[0].StartValue;
                        Gauge_B_H.Scales[0].Pointers[1].Value = Gauge_B_H.Scales[0].StartValue;
                        Value_B_V.Text = "";
                        Value_B_H.Text = "";
                    }
                    else if (nIndex == 2)
                    {
                        m_clsGaugeBrush.disableLabel(Value_C_V);
                        m_clsGaugeBrush.disableLabel(Title_C_V);
                        m_clsGaugeBrush.disableLabel(Value_C_H);
                        m_clsGaugeBrush.disableLabel(Title_C_H);
                        m_clsGaugeBrush.disableLabel(Scale_C_V);
                        m_clsGaugeBrush.disableLabel(Scale_C_H);
                        // For gauge C, only pointer 0 of each layout is reset.
                        Gauge_C_V.Scales[0].Pointers[0].Value = Gauge_C_V.Scales[0].StartValue;
                        Gauge_C_H.Scales[0].Pointers[0].Value = Gauge_C_H.Scales[0].StartValue;
                        Value_C_V.Text = "";
                        Value_C_H.Text = "";
                    }
                    else if (nIndex == 3)
                    {
                        m_clsGaugeBrush.disableLabel(Value_D_V);
                        m_clsGaugeBrush.disableLabel(Title_D_V);
                        m_clsGaugeBrush.disableLabel(Value_D_H);
                        m_clsGaugeBrush.disableLabel(Title_D_H);
                        m_clsGaugeBrush.disableLabel(Scale_D_V);
                        m_clsGaugeBrush.disableLabel(Scale_D_H);
                        Gauge_D_V.Scales[0].Pointers[0].Value = Gauge_D_V.Scales[0].StartValue;
                        Gauge_D_H.Scales[0].Pointers[0].Value = Gauge_D_H.Scales[0].StartValue;
                        Gauge_D_V.Scales[0].Pointers[1].Value = Gauge_D_V.Scales[0].StartValue;
                        Gauge_D_H.Scales[0].Pointers[1].Value = Gauge_D_H.Scales[0].StartValue;
                        Value_D_V.Text = "";
                        Value_D_H.Text = "";
                    }
                    else if (nIndex == 4)
                    {
                        m_clsGaugeBrush.disableLabel(Value_E_V);
                        m_clsGaugeBrush.disableLabel(Title_E_V);
                        m_clsGaugeBrush.disableLabel(Value_E_H);
                        m_clsGaugeBrush.disableLabel(Title_E_H);
                        m_clsGaugeBrush.disableLabel(Scale_E_V);
                        m_clsGaugeBrush.disableLabel(Scale_E_H);
                        Gauge_E_V.Scales[0].Pointers[0].Value = Gauge_E_V.Scales[0].StartValue;
                        Gauge_E_H.Scales[0].Pointers[0].Value = Gauge_E_H.Scales[0].StartValue;
                        Gauge_E_V.Scales[0].Pointers[1].Value = Gauge_E_V.Scales[0].StartValue;
                        Gauge_E_H.Scales[0].Pointers[1].Value = Gauge_E_H.Scales[0].StartValue;
                        Value_E_V.Text = "";
                        Value_E_H.Text = "";
                    }
                    else if (nIndex == 5)
                    {
                        m_clsGaugeBrush.disableLabel(Value_F_V);
                        m_clsGaugeBrush.disableLabel(Title_F_V);
                        m_clsGaugeBrush.disableLabel(Value_F_H);
                        m_clsGaugeBrush.disableLabel(Title_F_H);
                        m_clsGaugeBrush.disableLabel(Scale_F_V);
                        m_clsGaugeBrush.disableLabel(Scale_F_H);
                        Gauge_F_V.Scales[0].Pointers[0].Value = Gauge_F_V.Scales[0].StartValue;
                        Gauge_F_H.Scales[0].Pointers[0].Value = Gauge_F_H.Scales[0].StartValue;
                        Gauge_F_V.Scales[0].Pointers[1].Value = Gauge_F_V.Scales[0].StartValue;
                        Gauge_F_H.Scales[0].Pointers[1].Value = Gauge_F_H.Scales[0].StartValue;
                        Value_F_V.Text = "";
                        Value_F_H.Text = "";
                    }
                }
            }            
        }

        /// <summary>
        /// Loads display settings for all six slots from the bound view model, applies them through
        /// setGaugeInfo, and then starts periodic updates. BindingContext must already be a
        /// BluetoothDataViewModel; otherwise vm is null and the first lookup throws
        /// NullReferenceException.
        /// </summary>
        public void Realtime_Gages_Init()
        {
            int idx;

            // All lookups are keyed by the item number stored in m_nGaugeIndex, not by the slot
            // position. For example, with slot B holding the default 12, m_nGaugeMin[1] comes from
            // getItemGaugeMin(12).
            var vm = BindingContext as RALTEVO.ViewModel.BluetoothDataViewModel;
            for (idx = 0; idx < 6; idx++)
            {
                // The support flag is stored in m_bGaugeSupport only. m_bSupport, which drives
                // label styling, is changed only through checkSupportComponents.
                m_bGaugeSupport[idx] = vm.getSupportFlag(m_nGaugeIndex[idx]);
                // The casts to int drop any fractional part, truncating toward zero. For example,
                // a minimum of 12.7 becomes 12 and a maximum of -0.5 becomes 0.
                m_nGaugeMin[idx] = (int)vm.getItemGaugeMin(m_nGaugeIndex[idx]);
                m_nGaugeMax[idx] = (int)vm.getItemGaugeMax(m_nGaugeIndex[idx]);
                m_strGaugeTitle[idx] = vm.getTitleShort(m_nGaugeIndex[idx]);
                m_strGaugeScale[idx] = vm.getItemUnit(m_nGaugeIndex[idx]);
            }
            // setGaugeInfo runs after all six arrays are filled, so it sees a complete set of
            // titles, units and ranges.
            setGaugeInfo();
            // Device.StartTimer calls runTimer every 100 ms for as long as runTimer returns true.
            // Each call to this method registers another timer.
            Device.StartTimer(TimeSpan.FromMilliseconds(100), runTimer);
            
            // Clears the guard set by the methan double tap, so the control window can be opened
            // again.
            vm.RequestScreenVisible = false;
        }
    }
}
