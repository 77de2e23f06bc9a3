/*
 * Builds a settings page entirely in code, with no markup file. It lays out a 21-row, 7-column
 * grid inside a scroll view, above a black footer holding SEND and READ buttons. Every row from 5
 * to 20 pairs a caption with a numeric box or switch, and gets an underline. The prime switch's
 * Toggled event and both buttons' Clicked events all go to the one btnClickEvent handler, so that
 * handler has to tell its senders apart.
 */
using RALTEVO;
using RALTEVO.Services;
using Prism.Mvvm;
using Syncfusion.SfNumericTextBox.XForms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
    [XamlFilePath("Views\\WmiSetting.xaml")]
    public partial class WmiSetting : ContentPage
    {
        /// <summary>
        /// The column weights total 17 stars. Captions span columns 0 to 4 (2+1+4+1+4 = 12 stars)
        /// and controls span columns 5 to 6 (1+4 = 5 stars), so captions get about 70% of the
        /// width. Caption i goes in row 5+i, so the 16 captions fill rows 5 to 20 and use up every
        /// row defined. Any caption added must also get a new row and a matching control.
        /// </summary>
        private void InitializeComponent()
        {
            ViewModelLocator.SetAutowireViewModel(this, true);
            NavigationPage.SetHasNavigationBar(this, true);
            BackgroundImage = "bg1.png";
            Title = "Methanal Injection Setup";

            var grid = new Grid();
            foreach (var width in new[] { 2, 1, 4, 1, 4, 1, 4 })
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(width, GridUnitType.Star) });
            }
            for (int row = 0; row <= 20; row++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            Place(grid, CreateHeader("Methanol Prime"), 0, 0, 7);
            Place(grid, CreateSplit(), 1, 0, 7);

            txtMethPrime = CreateCaption("Meth Prime/Purge");
            Place(grid, txtMethPrime, 2, 0, 5);

            btnWmi_1 = new Switch
            {
                IsToggled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand
            };
            btnWmi_1.Toggled += btnClickEvent;
            Place(grid, btnWmi_1, 2, 5, 2);

            Place(grid, CreateHeader("Methanol Data"), 3, 0, 7);
            Place(grid, CreateSplit(), 4, 0, 7);

            var captions = new[]
            {
                "Boot Additive (0 ~ 50%)",
                "Min Boost (0.0 ~ 3.0)",
                "Max Boost (0.0 ~ 3.0)",
                "Meth. Enabled - Mode #1",
                "Meth. Enabled - Mode #2",
                "Meth. Enabled - Mode #3",
                "Meth. Enabled - Meth. Mode",
                "Meth. Enabled - User Mode",
                "Min RPM (0 ~ 7000)",
                "Max RPM (0 ~ 7000)",
                "Min TPS (0 ~ 100)",
                "Min Gear (0 ~ 6)",
                "Min Advance (0 ~ 16)",
                "MIn AFR (0.0 ~ 16.0)",
                "Boost Offset",
                "Map Offset"
            };
            for (int i = 0; i < captions.Length; i++)
            {
                Place(grid, CreateCaption(captions[i]), 5 + i, 0, 5);
            }

            txtWmi_1 = CreateNumericBox("0", "50", 0);
            Place(grid, txtWmi_1, 5, 5, 2);
            txtWmi_2 = CreateNumericBox("0", "3", 1);
            Place(grid, txtWmi_2, 6, 5, 2);
            txtWmi_3 = CreateNumericBox("0", "3", 1);
            Place(grid, txtWmi_3, 7, 5, 2);

            txtTrigger_1_1 = CreateModeSwitch();
            Place(grid, txtTrigger_1_1, 8, 5, 2);
            txtTrigger_1_2 = CreateModeSwitch();
            Place(grid, txtTrigger_1_2, 9, 5, 2);
            txtTrigger_1_3 = CreateModeSwitch();
            Place(grid, txtTrigger_1_3, 10, 5, 2);
            txtTrigger_1_4 = CreateModeSwitch();
            Place(grid, txtTrigger_1_4, 11, 5, 2);
            txtTrigger_1_5 = CreateModeSwitch();
            Place(grid, txtTrigger_1_5, 12, 5, 2);

            txtTrigger_2 = CreateNumericBox("0", "7000", 0);
            Place(grid, txtTrigger_2, 13, 5, 2);
            txtTrigger_3 = CreateNumericBox("0", "7000", 0);
            Place(grid, txtTrigger_3, 14, 5, 2);
            txtTrigger_4 = CreateNumericBox("0", "100", 0);
            txtTrigger_4.FormatString = "p";
            txtTrigger_4.PercentDisplayMode = PercentDisplayMode.Compute;
            Place(grid, txtTrigger_4, 15, 5, 2);
            txtTrigger_5 = CreateNumericBox("0", "6", 0);
            Place(grid, txtTrigger_5, 16, 5, 2);
            txtTrigger_6 = CreateNumericBox("0", "16", 0);
            Place(grid, txtTrigger_6, 17, 5, 2);
            txtTrigger_7 = CreateNumericBox("0", "16", 1);
            Place(grid, txtTrigger_7, 18, 5, 2);
            txtBoost_Offset = CreateNumericBox(null, null, 1);
            Place(grid, txtBoost_Offset, 19, 5, 2);
            txtMap_Offset = CreateNumericBox(null, null, 1);
            Place(grid, txtMap_Offset, 20, 5, 2);

            for (int row = 5; row <= 20; row++)
            {
                Place(grid, CreateUnderline(), row, 5, 2);
            }

            var scroll = new ScrollView { Content = grid };

            var body = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Padding = new Thickness(0),
                VerticalOptions = LayoutOptions.Fill
            };
            body.Children.Add(scroll);

            btnSend = CreateFooterButton("SEND");
            btnSend.Clicked += btnClickEvent;
            btnRead = CreateFooterButton("READ");
            btnRead.Clicked += btnClickEvent;

            var footer = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                BackgroundColor = Color.Black,
                VerticalOptions = LayoutOptions.EndAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(0, 10, 0, 0)
            };
            footer.Children.Add(btnSend);
            footer.Children.Add(btnRead);

            var root = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(15, 0, 15, 0)
            };
            root.Children.Add(body);
            root.Children.Add(footer);

            Content = root;
        }

        /// <summary>
        /// Sets the row, column and span, then adds the view, so a caller needs only one call per
        /// cell.
        /// </summary>
        private static void Place(Grid grid, View view, int row, int column, int columnSpan)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetColumnSpan(view, columnSpan);
            grid.Children.Add(view);
        }

        private static Label CreateHeader(string text)
        {
            return new Label
            {
                TextColor = Color.White,
                BackgroundColor = Color.Transparent,
                Margin = new Thickness(10, 10, 0, 0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                Text = text,
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                HorizontalTextAlignment = TextAlignment.Start,
                FontAttributes = FontAttributes.Bold
            };
        }

        private static Image CreateSplit()
        {
            return new Image
            {
                Source = ImageSource.FromFile("split.png"),
                Aspect = Aspect.AspectFill
            };
        }

        private static Label CreateCaption(string text)
        {
            return new Label
            {
                TextColor = Color.White,
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                Text = text,
                VerticalOptions = LayoutOptions.Center
            };
        }

        private static Switch CreateModeSwitch()
        {
            return new Switch
            {
                IsToggled = false,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Margin = new Thickness(0, 10, 0, 10)
            };
        }

        /// <summary>
        /// Both the minimum and maximum are passed as strings, and the initial value is the string
        /// "0".
        /// </summary>
        private static SfNumericTextBox CreateNumericBox(string minimum, string maximum, int decimalDigits)
        {
            var box = new SfNumericTextBox();
            box.SetValue(SfNumericTextBox.TextColorProperty, Color.White);
            box.SetValue(SfNumericTextBox.ValueProperty, "0");
            box.VerticalOptions = LayoutOptions.Center;
            box.HorizontalOptions = LayoutOptions.FillAndExpand;
            // A null bound is not set at all, so the offset boxes keep the control's default
            // limits.
            if (minimum != null)
            {
                box.SetValue(SfNumericTextBox.MinimumProperty, minimum);
            }
            if (maximum != null)
            {
                box.SetValue(SfNumericTextBox.MaximumProperty, maximum);
            }
            // Parses input as a double and caps the number of decimals typed. For example, 0
            // allows whole numbers only and 1 allows values such as 2.5.
            box.SetValue(SfNumericTextBox.ParserModeProperty, Parsers.Double);
            box.SetValue(SfNumericTextBox.MaximumNumberDecimalDigitsProperty, decimalDigits);
            box.SetValue(SfNumericTextBox.FontSizeProperty, 16d);
            box.SetValue(SfNumericTextBox.TextAlignmentProperty, TextAlignment.Center);
            return box;
        }

        /// <summary>
        /// Draws a 1-unit dark gray line at the bottom of its cell, inset 2 units on each side, to
        /// act as a field underline.
        /// </summary>
        private static BoxView CreateUnderline()
        {
            return new BoxView
            {
                VerticalOptions = LayoutOptions.End,
                HeightRequest = 1,
                WidthRequest = 100,
                Color = Color.DarkGray,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(2, 0, 2, 0)
            };
        }

        /// <summary>
        /// Both footer buttons fill and expand horizontally, so SEND and READ share the footer
        /// width equally.
        /// </summary>
        private static Button CreateFooterButton(string text)
        {
            return new Button
            {
                HeightRequest = 70,
                WidthRequest = 100,
                TextColor = Color.White,
                BorderColor = Color.Transparent,
                BackgroundColor = Color.Transparent,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                Text = text,
                FontSize = Device.GetNamedSize(NamedSize.Default, typeof(Button)),
                FontAttributes = FontAttributes.Bold
            };
        }
    }
}
