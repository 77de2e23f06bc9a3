/*
 * Lets the user choose what each of seven gauge slots shows, and turns the stored choices back
 * into display rows. The page builds a title bar around the list view declared in XAML. Picking a
 * row writes that row's Counts under a slot key in Application.Current.Properties, saves, and
 * closes the modal page. The static constructor of SelectGaugeItem reads those same keys back and
 * maps each stored number to a text: below 1000 into the gauge list, 1000 to 1007 into the aux
 * list. The two classes share state only through that dictionary, so their key strings must match.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectDisplayGauge : ContentPage
    {
        public static IEnumerable<SelectGaugeItem> Settings { get; set; }
        /// <summary>
        /// Gauge slot being edited, 0 to 6; it is shown in the title and chosen as the property key
        /// when a row is picked.
        /// </summary>
        private int m_nIndex = 0;

        public SelectDisplayGauge(int nIndex)
        {
            InitializeComponent();

            m_nIndex = nIndex;
            // Setting_Gauge_Listview comes from the XAML, so this must run after
            // InitializeComponent.
            Setting_Gauge_Listview.ItemSelected += Setting_Gauge_Listview_ItemSelected;

            var viewmodel = this.BindingContext as ViewModel.BluetoothDataViewModel;

            var rootgrid = new StackLayout { Spacing = 0 };
            // Device.OnPlatform takes values in iOS, Android, WinPhone order, so only iOS gets 20
            // units of top padding.
            rootgrid.Padding = new Thickness(0, Device.OnPlatform(20, 0, 0), 0, 0);

            //set custom title
            rootgrid.Children.Add(new
                StackLayout
            {
                BackgroundColor = Color.FromHex("#101010"),
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.Fill,
                Children =
                    {
                        new Label
                        {
                            // Shows the raw slot number, so slot 0 reads "  Select Gauge#0 Item";
                            // the leading spaces indent the text from the bar's edge.
                            Text = String.Format("  Select Gauge#{0} Item", m_nIndex),
                            FontSize = 18,
                            TextColor = Color.White,
                            VerticalTextAlignment = TextAlignment.Center,
                            HeightRequest = 70,
                            WidthRequest = 100,
                        }
                    }
            }
            );

            //load main panel
            rootgrid.Children.Add(new
                Xamarin.Forms.Grid
            { Children = { Setting_Gauge_Listview } }
            );
            // Replaces the content set up by the XAML with the title bar and the grid that holds
            // the list view.
            Content = rootgrid;
        }

        async void Setting_Gauge_Listview_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            string strItem = "";

            // ItemSelected also fires with a null item when the selection is cleared; returning
            // keeps the code below from dereferencing null.
            if (e.SelectedItem == null)
                return;

            DisplayGaugeData nSelectedItem = e.SelectedItem as DisplayGaugeData;
            // Maps the slot to the same key strings the SelectGaugeItem static constructor reads,
            // for example slot 2 to "GAUGE2".
            switch(m_nIndex)
            {
                case 0:
                    strItem = "MAIN GAUGE";
                    break;
                case 1:
                    strItem = "GAUGE1";
                    break;
                case 2:
                    strItem = "GAUGE2";
                    break;
                case 3:
                    strItem = "GAUGE3";
                    break;
                case 4:
                    strItem = "GAUGE4";
                    break;
                case 5:
                    strItem = "GAUGE5";
                    break;
                case 6:
                    strItem = "GAUGE6";
                    break;
            }
            // The reader casts this value with (int), so Counts must store a boxed int there.
            Application.Current.Properties[strItem] = nSelectedItem.Counts;
            // Saving is awaited before the pop, so the new choice is stored before the page
            // closes.
            await Application.Current.SavePropertiesAsync();
            await Navigation.PopModalAsync();
        }
    }

    /// <summary>
    /// One row per gauge slot: its title, the text of its current choice, an icon and the stored
    /// choice number.
    /// </summary>
    public class SelectGaugeItem
    {
        public string m_strTitle { get; set; }
        public string m_strItem{ get; set; }
        public string m_strIcon{ get; set; }
        public int m_nIndex { get; set; }

        /// <summary>
        /// Filled once by the static constructor with seven rows in slot order, main gauge first.
        /// </summary>
        public static List<SelectGaugeItem> Settings { get; set; }
        
        static string[] m_strGaugeList = { AppResources.GaugeItem1,
                                        AppResources.GaugeItem2,
                                        AppResources.GaugeItem3,
                                        AppResources.GaugeItem4,
                                        AppResources.GaugeItem5,
                                        AppResources.GaugeItem6,
                                        AppResources.GaugeItem7,
                                        AppResources.GaugeItem8,
                                        AppResources.GaugeItem9,
                                        AppResources.GaugeItem10,
                                        AppResources.GaugeItem11,
                                        AppResources.GaugeItem12};

        static string[] m_strAuxList = { AppResources.AuxEcuItem1,
                                        AppResources.AuxEcuItem2,
                                        AppResources.AuxEcuItem3,
                                        AppResources.AuxEcuItem4,
                                        AppResources.AuxEcuItem5,
                                        AppResources.AuxEcuItem6,
                                        AppResources.AuxEcuItem7,
                                        AppResources.AuxEcuItem8};

        /// <summary>
        /// Indexed by slot in the static constructor, so it needs at least as many entries as there
        /// are slot keys.
        /// </summary>
        static string[] m_strIconFile = new string[] { "Setting.png", "Setting.png", "Setting.png", "Setting.png", "Setting.png", "Setting.png","Setting.png" };


        /// <summary>
        /// A static constructor runs once before first use, so Settings shows the properties as
        /// they were then and not choices saved later by the page.
        /// </summary>
        static SelectGaugeItem()
        {
            string[] strGaugeProperty = { "MAIN GAUGE", "GAUGE1", "GAUGE2", "GAUGE3", "GAUGE4", "GAUGE5", "GAUGE6" };
            string[] strGaugeTitle = {  AppResources.SettingGaugeTitleMain,
                                        AppResources.SettingGaugeTitle1,
                                        AppResources.SettingGaugeTitle2,
                                        AppResources.SettingGaugeTitle3,
                                        AppResources.SettingGaugeTitle4,
                                        AppResources.SettingGaugeTitle5,
                                        AppResources.SettingGaugeTitle6};

            var m_nGaugeSelectindex = new int[strGaugeProperty.Length];
            var m_strGaugeItem = new string[strGaugeProperty.Length];

            Settings = new List<SelectGaugeItem>();

            for (int i = 0; i < strGaugeProperty.Length; i++)
            {
                SelectGaugeItem temp = new SelectGaugeItem();
                temp.m_strTitle = strGaugeTitle[i];
                temp.m_strIcon = m_strIconFile[i];
                if (Application.Current.Properties.ContainsKey(strGaugeProperty[i]))
                {
                    temp.m_nIndex = (int)Application.Current.Properties[strGaugeProperty[i]];
                }
                else
                {
                    // A slot with no stored choice gets 0, so it shows the first gauge item, and
                    // the default is kept by the save at the end.
                    Application.Current.Properties[strGaugeProperty[i]] = 0;
                    temp.m_nIndex = 0;
                }

                // Examples: stored 3 gives m_strGaugeList[3]; stored 15 is reset to 0; stored 1002
                // gives m_strAuxList[2].
                if (temp.m_nIndex < 1000)
                {
                    if (temp.m_nIndex >= m_strGaugeList.Length)
                    {
                        temp.m_nIndex = 0;
                    }
                    temp.m_strItem = m_strGaugeList[temp.m_nIndex];
                }
                else if (1000 <= temp.m_nIndex && temp.m_nIndex <= 1007)
                {
                    // The bounds check above keeps the offset within 0 to 7, the eight aux
                    // entries.
                    temp.m_strItem = m_strAuxList[temp.m_nIndex - 1000];
                }
                else
                {
                    // Any value above 1007 is always at least 12, so it is reset to 0 and shows
                    // the first gauge item.
                    if (temp.m_nIndex >= m_strGaugeList.Length)
                    {
                        temp.m_nIndex = 0;
                    }
                    temp.m_strItem = m_strGaugeList[temp.m_nIndex];
                }
                Settings.Add(temp);
            }

            // Stores the defaults seeded above so later reads find every slot key.
            Application.Current.SavePropertiesAsync();
        }

        public override string ToString()
        {
            // No separator follows each label, so the result looks like "IconSetting.png,
            // Title..., Item...".
            return string.Format("Icon{0}, Title{1}, Item{2}", m_strIcon, m_strTitle, m_strItem);
        }
    }
}
