/*
 * Lets the user pick the main gauge from a list and returns to the page underneath. Choosing an
 * item saves its Counts under "MAIN GAUGE" in the application properties. It also writes Counts
 * and the gauge name into one slot of the shared SelectGaugeItem.Settings, then closes the modal
 * page. The constructor places a dark header bar above a grid that draws a background image behind
 * the list view declared in XAML.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectMainGauge : ContentPage
    {
        /// <summary>
        /// Index of the SelectGaugeItem.Settings entry that a selection overwrites; the constructor
        /// sets it to 0.
        /// </summary>
        int m_nIndex = 0;

        public SelectMainGauge()
        {
            m_nIndex = 0;

            InitializeComponent();

            Setting_Initial_Listview.ItemSelected += async (sender, e) =>
            {
                // ItemSelected also fires with a null item when the selection is cleared, so the
                // handler returns early.
                if (e.SelectedItem == null)
                    return;

                DisplayMainData dsData = e.SelectedItem as DisplayMainData;

                Application.Current.Properties["MAIN GAUGE"] = dsData.Counts;
                // Awaiting the save keeps the choice across app restarts before the page closes.
                await Xamarin.Forms.Application.Current.SavePropertiesAsync();

                SelectGaugeItem.Settings[m_nIndex].m_nIndex = dsData.Counts;
                SelectGaugeItem.Settings[m_nIndex].m_strItem = dsData.strMainGauge;

                Page Setting_Page = new Setting();
                Setting_Page.BindingContext = SelectGaugeItem.Settings;

                await Navigation.PopModalAsync();
            };
            // INITIALIZE IMAGE
            Image iBackground = new Image();
            iBackground.Source = "bg1.png";
            iBackground.Aspect = Aspect.Fill;

            var layout = new StackLayout { Spacing = 0 };
            // OnPlatform adds 20 units of top padding only on iOS, which keeps the header below
            // the status bar.
            layout.Padding = new Thickness(0, Device.OnPlatform(20, 0, 0), 0, 0);

            // CONSTRUCT ACTION BAR
            var nav_bar = new StackLayout();
            nav_bar.BackgroundColor = Color.FromHex("#101010");
            nav_bar.VerticalOptions = LayoutOptions.Start;
            nav_bar.HorizontalOptions = LayoutOptions.Fill;
            nav_bar.Children.Add(new Label()
            {
                Text = "  " + "Select Main Gauge",
                FontSize = 21,
                TextColor = Color.White,
                HeightRequest = 70,
                WidthRequest = 100,
                VerticalTextAlignment = TextAlignment.Center,
            });


            // CONSTRUCT MAIN CONTENT HOLDER
            layout.Children.Add(nav_bar);

            // Grid children share one cell, so the background image, added first, sits behind the
            // list.
            Grid grid = new Grid();
            grid.Children.Add(iBackground);
            grid.Children.Add(Setting_Initial_Listview);
            layout.Children.Add(grid);

            // FINALLY SET THE PAGE CONTENT
            this.Content = layout;
        }
    }
}
