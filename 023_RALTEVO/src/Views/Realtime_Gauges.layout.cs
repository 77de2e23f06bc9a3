/*
 * Restyles the realtime gauges page to match the current size, orientation and gauge settings held
 * in the bound view model. One method first picks a gauge image, an accent color and platform font
 * names from the model's color and theme numbers. Then, if the size differs from the one cached in
 * the page's width and height fields or a refresh is forced, it sets Content to the landscape or
 * portrait tree and restyles that tree's six gauges, A to F. Theme 0 draws needles, white labels
 * and ticks over an image chosen by color. Any other theme hides needles, labels and ticks and
 * shows a rim and a colored range over one fixed image.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Syncfusion.SfGauge.XForms;

using RALTEVO.ViewModel;

namespace RALTEVO.Views
{
	public partial class Realtime_Gauges : ContentPage
	{
        /// <summary>
        /// Takes the size the page was given, plus bRefresh to force a restyle when the size has
        /// not changed. BindingContext must be a BluetoothDataViewModel: otherwise model is null
        /// and the first read of m_nGaugeColor throws NullReferenceException. The styling steps
        /// below touch only the tree that was just made Content, so the other orientation's
        /// controls keep whatever styling they had before.
        /// </summary>
        private void refreshGauge(double width, double height, bool bRefresh = false)
        {
            // Both font names are filled in by the platform checks below. On a platform other than
            // iOS, Android or UWP they keep their initial values.
            string fontDefault = "";
            string fontDigital = "";
            // These defaults cover any m_nGaugeColor other than 1, 2 or 3, for example 0, 4 or a
            // negative number. gaugeImg is read only by theme 0 and c only by the other theme, so
            // each one matters in just one branch.
            string gaugeImg = "Gauge1.png";
            Color c = Color.FromHex("FF00ADEF");

            // Hands the size to the base page's allocation handler before any restyling, and it
            // does so on every call, even when the size check below skips all the work.
            base.OnSizeAllocated(width, height);

            // The as cast returns null rather than throwing when BindingContext is some other
            // type.
            BluetoothDataViewModel model = BindingContext as BluetoothDataViewModel;

            // Maps color numbers 1, 2 and 3 to an image and accent color pair. For example,
            // m_nGaugeColor 2 gives Gauge4.png with yellow ranges under the second theme. Under
            // theme 0 the same value only swaps the dial image to Gauge4.png.
            if (model.m_nGaugeColor == 1) { gaugeImg = "Gauge3.png"; c = Color.Green; }
            else if (model.m_nGaugeColor == 2) { gaugeImg = "Gauge4.png"; c = Color.Yellow; }
            else if (model.m_nGaugeColor == 3) { gaugeImg = "Gauge5.png"; c = Color.Blue; }

            // Theme 0 pairs the Orbitron face for titles and scales with a separate digital-style
            // face for values. The else branch uses Orbitron for both.
            if (model.m_nGaugeTheme == 0)
            {
                // Platforms reference the same font in different forms: iOS by family name alone,
                // Android by asset file plus a # family suffix, and UWP by an Assets path plus a #
                // family suffix. These strings must match the font files bundled with each
                // platform project.
                if (Device.RuntimePlatform == "iOS") { fontDefault = "Orbitron-Medium"; fontDigital = "Open 24 Display St"; }
                else if (Device.RuntimePlatform == "Android") { fontDefault = "Orbitron-Medium.ttf#Orbitron-Medium"; fontDigital = "Open 24 Display St.ttf#Open 24 Display St"; }
                else if (Device.RuntimePlatform == "UWP") { fontDefault = "/Assets/Orbitron-Medium.ttf#Orbitron"; fontDigital = "/Assets/Open 24 Display St.ttf#Open 24 Display St"; }
            }
            else
            {
                // Any theme value other than 0 lands here, so values 1, 2 or higher all get
                // Orbitron for both titles and values.
                if (Device.RuntimePlatform == "iOS") { fontDefault = "Orbitron-Medium"; fontDigital = "Orbitron-Medium"; }
                else if (Device.RuntimePlatform == "Android") { fontDefault = "Orbitron-Medium.ttf#Orbitron-Medium"; fontDigital = "Orbitron-Medium.ttf#Orbitron-Medium"; }
                else if (Device.RuntimePlatform == "UWP") { fontDefault = "/Assets/Orbitron-Medium.ttf#Orbitron"; fontDigital = "/Assets/Orbitron-Medium.ttf#Orbitron"; }
            }

            // The non-short-circuit | evaluates both operands, but the result is the same as with
            // ||. With an unchanged size nothing is restyled unless bRefresh is true, so a theme,
            // color, connect or logging change in the model shows only after a call with bRefresh
            // set or a new size. The font and color choices above are worked out even when this
            // test fails.
            if ((width != this.width || height != this.height) | bRefresh)
            {
                // Caches the size just handled, so a repeated call with the same 800 by 480 size
                // returns without restyling.
                this.width = width;
                this.height = height;

                // Orientation is decided by strict comparison. For example, 800 wide by 480 high
                // takes the landscape _H tree, 480 by 800 takes the portrait _V tree, and a square
                // 600 by 600 also falls to portrait.
                if (width > height)
                {
                    // Content is replaced before styling begins, so the _H controls styled below
                    // are the ones on screen.
                    Content = Realtime_Gauges_H;

                    // Called right after Content is switched and before the theme styling, on both
                    // orientations.
                    setGaugeInfo();

                    // Both theme branches set the same rim, label, tick, needle, margin, font and
                    // range thickness properties. Switching themes therefore overwrites the
                    // previous theme's values instead of leaving some of them behind. Range color
                    // is the exception: it is set only by the second theme.
                    if (model.m_nGaugeTheme == 0)
                    {
                        // Option 1

                        cv_h_bg.Source = "Main3.png";

                        // The connect and logging icons in the landscape theme 0 tree use set 2
                        // and show the model's current on or off flags. Set 1 is used for
                        // portrait.
                        if (model.m_bEnableConnect) imgConnect_h.Source = "Connect2_on.png"; else imgConnect_h.Source = "Connect2_off.png";
                        if (model.m_bEnableLogging) imgStartLog_h.Source = "StartLogging2_on.png"; else imgStartLog_h.Source = "StartLogging2_off.png";

                        // Theme 0 relies on Syncfusion scale labels and ticks drawn in white with
                        // the rim turned off. The same four settings repeat for gauges B to F.
                        Gauge_A_H.Scales[0].ShowRim = false; Gauge_A_H.Scales[0].LabelColor = Color.White; Gauge_A_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_A_H.Scales[0].MinorTickSettings.Color = Color.White;

                        // The dial image comes from the m_nGaugeColor lookup above, so under this
                        // theme color only changes the picture behind the needle.
                        Gauge_A_H_Img.Source = gaugeImg;
                        // The top margins 38, 64 and 125 stack the title, scale and value text
                        // downward over the dial. The second theme moves the title to 138 and the
                        // value to 0, which puts the value above the title.
                        Title_A_H.Margin = new Thickness(0, 38, 0, 0); Title_A_H.FontFamily = fontDefault;
                        Scale_A_H.Margin = new Thickness(0, 64, 0, 0); Scale_A_H.FontFamily = fontDefault;
                        // The value text uses the digital font picked for theme 0 on this
                        // platform.
                        Value_A_H.Margin = new Thickness(0, 125, 0, 0); Value_A_H.FontFamily = fontDigital;

                        Gauge_B_H.Scales[0].ShowRim = false; Gauge_B_H.Scales[0].LabelColor = Color.White; Gauge_B_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_B_H.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_B_H_Img.Source = gaugeImg;
                        Title_B_H.Margin = new Thickness(0, 38, 0, 0); Title_B_H.FontFamily = fontDefault;
                        Scale_B_H.Margin = new Thickness(0, 64, 0, 0); Scale_B_H.FontFamily = fontDefault;
                        Value_B_H.Margin = new Thickness(0, 125, 0, 0); Value_B_H.FontFamily = fontDigital;

                        Gauge_C_H.Scales[0].ShowRim = false; Gauge_C_H.Scales[0].LabelColor = Color.White; Gauge_C_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_C_H.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_C_H_Img.Source = gaugeImg;
                        Title_C_H.Margin = new Thickness(0, 38, 0, 0); Title_C_H.FontFamily = fontDefault;
                        Scale_C_H.Margin = new Thickness(0, 64, 0, 0); Scale_C_H.FontFamily = fontDefault;
                        Value_C_H.Margin = new Thickness(0, 125, 0, 0); Value_C_H.FontFamily = fontDigital;

                        Gauge_D_H.Scales[0].ShowRim = false; Gauge_D_H.Scales[0].LabelColor = Color.White; Gauge_D_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_D_H.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_D_H_Img.Source = gaugeImg;
                        Title_D_H.Margin = new Thickness(0, 38, 0, 0); Title_D_H.FontFamily = fontDefault;
                        Scale_D_H.Margin = new Thickness(0, 64, 0, 0); Scale_D_H.FontFamily = fontDefault;
                        Value_D_H.Margin = new Thickness(0, 125, 0, 0); Value_D_H.FontFamily = fontDigital;

                        Gauge_E_H.Scales[0].ShowRim = false; Gauge_E_H.Scales[0].LabelColor = Color.White; Gauge_E_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_E_H.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_E_H_Img.Source = gaugeImg;
                        Title_E_H.Margin = new Thickness(0, 38, 0, 0); Title_E_H.FontFamily = fontDefault;
                        Scale_E_H.Margin = new Thickness(0, 64, 0, 0); Scale_E_H.FontFamily = fontDefault;
                        Value_E_H.Margin = new Thickness(0, 125, 0, 0); Value_E_H.FontFamily = fontDigital;

                        Gauge_F_H.Scales[0].ShowRim = false; Gauge_F_H.Scales[0].LabelColor = Color.White; Gauge_F_H.Scales[0].MajorTickSettings.Color = Color.White; Gauge_F_H.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_F_H_Img.Source = gaugeImg;
                        Title_F_H.Margin = new Thickness(0, 38, 0, 0); Title_F_H.FontFamily = fontDefault;
                        Scale_F_H.Margin = new Thickness(0, 64, 0, 0); Scale_F_H.FontFamily = fontDefault;
                        Value_F_H.Margin = new Thickness(0, 125, 0, 0); Value_F_H.FontFamily = fontDigital;

                        // Needles get a fixed hex color with black knob and knob stroke. The
                        // second theme sets all three to Transparent, so those same three must be
                        // reset here when a gauge switches back.
                        Needle_A_H.Color = Color.FromHex("FFE94709"); Needle_A_H.KnobColor = Color.Black; Needle_A_H.KnobStrokeColor = Color.Black;
                        Needle_B_H.Color = Color.FromHex("FFE94709"); Needle_B_H.KnobColor = Color.Black; Needle_B_H.KnobStrokeColor = Color.Black;
                        Needle_C_H.Color = Color.FromHex("FFE94709"); Needle_C_H.KnobColor = Color.Black; Needle_C_H.KnobStrokeColor = Color.Black;
                        Needle_D_H.Color = Color.FromHex("FFE94709"); Needle_D_H.KnobColor = Color.Black; Needle_D_H.KnobStrokeColor = Color.Black;
                        Needle_E_H.Color = Color.FromHex("FFE94709"); Needle_E_H.KnobColor = Color.Black; Needle_E_H.KnobStrokeColor = Color.Black;
                        Needle_F_H.Color = Color.FromHex("FFE94709"); Needle_F_H.KnobColor = Color.Black; Needle_F_H.KnobStrokeColor = Color.Black;

                        // A zero thickness leaves the ranges with no width under theme 0. Their
                        // Color stays whatever the second theme last set, because this branch does
                        // not write it.
                        Range_A_H.Thickness = 0; Range_B_H.Thickness = 0; Range_C_H.Thickness = 0; Range_D_H.Thickness = 0; Range_E_H.Thickness = 0; Range_F_H.Thickness = 0;
                    }
                    else
                    {
                        // Option 2

                        cv_h_bg.Source = "Main2.png";

                        // The landscape icons for the second theme use set 4, while portrait uses
                        // set 3.
                        if (model.m_bEnableConnect) imgConnect_h.Source = "Connect4_on.png"; else imgConnect_h.Source = "Connect4_off.png";
                        if (model.m_bEnableLogging) imgStartLog_h.Source = "StartLogging4_on.png"; else imgStartLog_h.Source = "StartLogging4_off.png";

                        // The second theme keeps the needle objects but colors needle, knob and
                        // stroke Transparent. The gauge value is shown through the range drawn
                        // below instead of a pointer.
                        Needle_A_H.Color = Color.Transparent; Needle_A_H.KnobColor = Color.Transparent; Needle_A_H.KnobStrokeColor = Color.Transparent;
                        Needle_B_H.Color = Color.Transparent; Needle_B_H.KnobColor = Color.Transparent; Needle_B_H.KnobStrokeColor = Color.Transparent;
                        Needle_C_H.Color = Color.Transparent; Needle_C_H.KnobColor = Color.Transparent; Needle_C_H.KnobStrokeColor = Color.Transparent;
                        Needle_D_H.Color = Color.Transparent; Needle_D_H.KnobColor = Color.Transparent; Needle_D_H.KnobStrokeColor = Color.Transparent;
                        Needle_E_H.Color = Color.Transparent; Needle_E_H.KnobColor = Color.Transparent; Needle_E_H.KnobStrokeColor = Color.Transparent;
                        Needle_F_H.Color = Color.Transparent; Needle_F_H.KnobColor = Color.Transparent; Needle_F_H.KnobStrokeColor = Color.Transparent;

                        // Labels and ticks are made Transparent rather than removed, and the
                        // Syncfusion rim is turned on. The same pattern repeats for gauges B to F.
                        Gauge_A_H.Scales[0].ShowRim = true; Gauge_A_H.Scales[0].LabelColor = Color.Transparent; Gauge_A_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_A_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        // Every gauge uses the same Gauge7.png under this theme regardless of
                        // m_nGaugeColor; color reaches these gauges only through the ranges.
                        Gauge_A_H_Img.Source = "Gauge7.png";
                        // Title drops to 138 and value rises to 0, compared with 38 and 125 under
                        // theme 0. The scale label stays at 64 in both themes.
                        Title_A_H.Margin = new Thickness(0, 138, 0, 0); Title_A_H.FontFamily = fontDefault;
                        Scale_A_H.Margin = new Thickness(0, 64, 0, 0); Scale_A_H.FontFamily = fontDefault;
                        Value_A_H.Margin = new Thickness(0, 0, 0, 0); Value_A_H.FontFamily = fontDigital;

                        Gauge_B_H.Scales[0].ShowRim = true; Gauge_B_H.Scales[0].LabelColor = Color.Transparent; Gauge_B_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_B_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_B_H_Img.Source = "Gauge7.png";
                        Title_B_H.Margin = new Thickness(0, 138, 0, 0); Title_B_H.FontFamily = fontDefault;
                        Scale_B_H.Margin = new Thickness(0, 64, 0, 0); Scale_B_H.FontFamily = fontDefault;
                        Value_B_H.Margin = new Thickness(0, 0, 0, 0); Value_B_H.FontFamily = fontDigital;

                        Gauge_C_H.Scales[0].ShowRim = true; Gauge_C_H.Scales[0].LabelColor = Color.Transparent; Gauge_C_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_C_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_C_H_Img.Source = "Gauge7.png";
                        Title_C_H.Margin = new Thickness(0, 138, 0, 0); Title_C_H.FontFamily = fontDefault;
                        Scale_C_H.Margin = new Thickness(0, 64, 0, 0); Scale_C_H.FontFamily = fontDefault;
                        Value_C_H.Margin = new Thickness(0, 0, 0, 0); Value_C_H.FontFamily = fontDigital;

                        Gauge_D_H.Scales[0].ShowRim = true; Gauge_D_H.Scales[0].LabelColor = Color.Transparent; Gauge_D_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_D_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_D_H_Img.Source = "Gauge7.png";
                        Title_D_H.Margin = new Thickness(0, 138, 0, 0); Title_D_H.FontFamily = fontDefault;
                        Scale_D_H.Margin = new Thickness(0, 64, 0, 0); Scale_D_H.FontFamily = fontDefault;
                        Value_D_H.Margin = new Thickness(0, 0, 0, 0); Value_D_H.FontFamily = fontDigital;

                        Gauge_E_H.Scales[0].ShowRim = true; Gauge_E_H.Scales[0].LabelColor = Color.Transparent; Gauge_E_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_E_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_E_H_Img.Source = "Gauge7.png";
                        Title_E_H.Margin = new Thickness(0, 138, 0, 0); Title_E_H.FontFamily = fontDefault;
                        Scale_E_H.Margin = new Thickness(0, 64, 0, 0); Scale_E_H.FontFamily = fontDefault;
                        Value_E_H.Margin = new Thickness(0, 0, 0, 0); Value_E_H.FontFamily = fontDigital;

                        Gauge_F_H.Scales[0].ShowRim = true; Gauge_F_H.Scales[0].LabelColor = Color.Transparent; Gauge_F_H.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_F_H.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_F_H_Img.Source = "Gauge7.png";
                        Title_F_H.Margin = new Thickness(0, 138, 0, 0); Title_F_H.FontFamily = fontDefault;
                        Scale_F_H.Margin = new Thickness(0, 64, 0, 0); Scale_F_H.FontFamily = fontDefault;
                        Value_F_H.Margin = new Thickness(0, 0, 0, 0); Value_F_H.FontFamily = fontDigital;

                        // A thickness of 10 makes the ranges visible, where theme 0 sets them to
                        // 0.
                        Range_A_H.Thickness = 10; Range_B_H.Thickness = 10; Range_C_H.Thickness = 10; Range_D_H.Thickness = 10; Range_E_H.Thickness = 10; Range_F_H.Thickness = 10;

                        // Every range takes the accent color c from the lookup above. For example,
                        // m_nGaugeColor 3 gives Color.Blue, and 0 keeps the default hex color.
                        Range_A_H.Color = c; Range_B_H.Color = c; Range_C_H.Color = c; Range_D_H.Color = c; Range_E_H.Color = c; Range_F_H.Color = c;
                    }
                }
                else
                {
                    // The portrait branch mirrors the landscape one control for control, using _V
                    // names and its own background and icon image sets.
                    Content = Realtime_Gauges_V;

                    // The same call runs after the portrait Content switch, as it does in the
                    // landscape branch.
                    setGaugeInfo();

                    // As in landscape, both branches set the same properties apart from range
                    // color, which only the second theme writes.
                    if (model.m_nGaugeTheme == 0)
                    {
                        // Option 1

                        cv_v_bg.Source = "Main1.png";

                        // Portrait theme 0 uses icon set 1 for connect and logging, read from the
                        // same model flags as landscape.
                        if (model.m_bEnableConnect) imgConnect.Source = "Connect1_on.png"; else imgConnect.Source = "Connect1_off.png";
                        if (model.m_bEnableLogging) imgStartLog.Source = "StartLogging1_on.png"; else imgStartLog.Source = "StartLogging1_off.png";

                        // White labels and ticks with no rim, matching the landscape theme 0
                        // settings for each of the six gauges.
                        Gauge_A_V.Scales[0].ShowRim = false; Gauge_A_V.Scales[0].LabelColor = Color.White; Gauge_A_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_A_V.Scales[0].MinorTickSettings.Color = Color.White;

                        // The dial image again comes from the m_nGaugeColor lookup. The title,
                        // scale and value margins 38, 64 and 125 match landscape.
                        Gauge_A_V_Img.Source = gaugeImg;
                        Title_A_V.Margin = new Thickness(0, 38, 0, 0); Title_A_V.FontFamily = fontDefault;
                        Scale_A_V.Margin = new Thickness(0, 64, 0, 0); Scale_A_V.FontFamily = fontDefault;
                        Value_A_V.Margin = new Thickness(0, 125, 0, 0); Value_A_V.FontFamily = fontDigital;

                        Gauge_B_V.Scales[0].ShowRim = false; Gauge_B_V.Scales[0].LabelColor = Color.White; Gauge_B_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_B_V.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_B_V_Img.Source = gaugeImg;
                        Title_B_V.Margin = new Thickness(0, 38, 0, 0); Title_B_V.FontFamily = fontDefault;
                        Scale_B_V.Margin = new Thickness(0, 64, 0, 0); Scale_B_V.FontFamily = fontDefault;
                        Value_B_V.Margin = new Thickness(0, 125, 0, 0); Value_B_V.FontFamily = fontDigital;

                        Gauge_C_V.Scales[0].ShowRim = false; Gauge_C_V.Scales[0].LabelColor = Color.White; Gauge_C_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_C_V.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_C_V_Img.Source = gaugeImg;
                        Title_C_V.Margin = new Thickness(0, 38, 0, 0); Title_C_V.FontFamily = fontDefault;
                        Scale_C_V.Margin = new Thickness(0, 64, 0, 0); Scale_C_V.FontFamily = fontDefault;
                        Value_C_V.Margin = new Thickness(0, 125, 0, 0); Value_C_V.FontFamily = fontDigital;

                        Gauge_D_V.Scales[0].ShowRim = false; Gauge_D_V.Scales[0].LabelColor = Color.White; Gauge_D_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_D_V.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_D_V_Img.Source = gaugeImg;
                        Title_D_V.Margin = new Thickness(0, 38, 0, 0); Title_D_V.FontFamily = fontDefault;
                        Scale_D_V.Margin = new Thickness(0, 64, 0, 0); Scale_D_V.FontFamily = fontDefault;
                        Value_D_V.Margin = new Thickness(0, 125, 0, 0); Value_D_V.FontFamily = fontDigital;

                        Gauge_E_V.Scales[0].ShowRim = false; Gauge_E_V.Scales[0].LabelColor = Color.White; Gauge_E_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_E_V.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_E_V_Img.Source = gaugeImg;
                        Title_E_V.Margin = new Thickness(0, 38, 0, 0); Title_E_V.FontFamily = fontDefault;
                        Scale_E_V.Margin = new Thickness(0, 64, 0, 0); Scale_E_V.FontFamily = fontDefault;
                        Value_E_V.Margin = new Thickness(0, 125, 0, 0); Value_E_V.FontFamily = fontDigital;

                        Gauge_F_V.Scales[0].ShowRim = false; Gauge_F_V.Scales[0].LabelColor = Color.White; Gauge_F_V.Scales[0].MajorTickSettings.Color = Color.White; Gauge_F_V.Scales[0].MinorTickSettings.Color = Color.White;

                        Gauge_F_V_Img.Source = gaugeImg;
                        Title_F_V.Margin = new Thickness(0, 38, 0, 0); Title_F_V.FontFamily = fontDefault;
                        Scale_F_V.Margin = new Thickness(0, 64, 0, 0); Scale_F_V.FontFamily = fontDefault;
                        Value_F_V.Margin = new Thickness(0, 125, 0, 0); Value_F_V.FontFamily = fontDigital;

                        // The needle, knob and stroke colors undo the Transparent values the
                        // second theme may have set on these portrait needles.
                        Needle_A_V.Color = Color.FromHex("FFE94709"); Needle_A_V.KnobColor = Color.Black; Needle_A_V.KnobStrokeColor = Color.Black;
                        Needle_B_V.Color = Color.FromHex("FFE94709"); Needle_B_V.KnobColor = Color.Black; Needle_B_V.KnobStrokeColor = Color.Black;
                        Needle_C_V.Color = Color.FromHex("FFE94709"); Needle_C_V.KnobColor = Color.Black; Needle_C_V.KnobStrokeColor = Color.Black;
                        Needle_D_V.Color = Color.FromHex("FFE94709"); Needle_D_V.KnobColor = Color.Black; Needle_D_V.KnobStrokeColor = Color.Black;
                        Needle_E_V.Color = Color.FromHex("FFE94709"); Needle_E_V.KnobColor = Color.Black; Needle_E_V.KnobStrokeColor = Color.Black;
                        Needle_F_V.Color = Color.FromHex("FFE94709"); Needle_F_V.KnobColor = Color.Black; Needle_F_V.KnobStrokeColor = Color.Black;

                        // Portrait ranges are zeroed in width, and their color is left untouched,
                        // the same as in landscape.
                        Range_A_V.Thickness = 0; Range_B_V.Thickness = 0; Range_C_V.Thickness = 0; Range_D_V.Thickness = 0; Range_E_V.Thickness = 0; Range_F_V.Thickness = 0;
                    }
                    else
                    {
                        // Option 2

                        cv_v_bg.Source = "Main2.png";

                        // Portrait icons for the second theme use set 3, and landscape uses set 4.
                        if (model.m_bEnableConnect) imgConnect.Source = "Connect3_on.png"; else imgConnect.Source = "Connect3_off.png";
                        if (model.m_bEnableLogging) imgStartLog.Source = "StartLogging3_on.png"; else imgStartLog.Source = "StartLogging3_off.png";

                        // Portrait needles are hidden by transparency in the same way as in
                        // landscape.
                        Needle_A_V.Color = Color.Transparent; Needle_A_V.KnobColor = Color.Transparent; Needle_A_V.KnobStrokeColor = Color.Transparent;
                        Needle_B_V.Color = Color.Transparent; Needle_B_V.KnobColor = Color.Transparent; Needle_B_V.KnobStrokeColor = Color.Transparent;
                        Needle_C_V.Color = Color.Transparent; Needle_C_V.KnobColor = Color.Transparent; Needle_C_V.KnobStrokeColor = Color.Transparent;
                        Needle_D_V.Color = Color.Transparent; Needle_D_V.KnobColor = Color.Transparent; Needle_D_V.KnobStrokeColor = Color.Transparent;
                        Needle_E_V.Color = Color.Transparent; Needle_E_V.KnobColor = Color.Transparent; Needle_E_V.KnobStrokeColor = Color.Transparent;
                        Needle_F_V.Color = Color.Transparent; Needle_F_V.KnobColor = Color.Transparent; Needle_F_V.KnobStrokeColor = Color.Transparent;

                        // Rim shown, labels and ticks made Transparent, repeated for gauges B to F
                        // below.
                        Gauge_A_V.Scales[0].ShowRim = true; Gauge_A_V.Scales[0].LabelColor = Color.Transparent; Gauge_A_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_A_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        // This is the fixed dial image, the same one the landscape tree uses under
                        // this theme.
                        Gauge_A_V_Img.Source = "Gauge7.png";
                        // The 138, 64 and 0 margins match the landscape second theme layout.
                        Title_A_V.Margin = new Thickness(0, 138, 0, 0); Title_A_V.FontFamily = fontDefault;
                        Scale_A_V.Margin = new Thickness(0, 64, 0, 0); Scale_A_V.FontFamily = fontDefault;
                        Value_A_V.Margin = new Thickness(0, 0, 0, 0); Value_A_V.FontFamily = fontDigital;

                        Gauge_B_V.Scales[0].ShowRim = true; Gauge_B_V.Scales[0].LabelColor = Color.Transparent; Gauge_B_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_B_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_B_V_Img.Source = "Gauge7.png";
                        Title_B_V.Margin = new Thickness(0, 138, 0, 0); Title_B_V.FontFamily = fontDefault;
                        Scale_B_V.Margin = new Thickness(0, 64, 0, 0); Scale_B_V.FontFamily = fontDefault;
                        Value_B_V.Margin = new Thickness(0, 0, 0, 0); Value_B_V.FontFamily = fontDigital;

                        Gauge_C_V.Scales[0].ShowRim = true; Gauge_C_V.Scales[0].LabelColor = Color.Transparent; Gauge_C_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_C_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_C_V_Img.Source = "Gauge7.png";
                        Title_C_V.Margin = new Thickness(0, 138, 0, 0); Title_C_V.FontFamily = fontDefault;
                        Scale_C_V.Margin = new Thickness(0, 64, 0, 0); Scale_C_V.FontFamily = fontDefault;
                        Value_C_V.Margin = new Thickness(0, 0, 0, 0); Value_C_V.FontFamily = fontDigital;

                        Gauge_D_V.Scales[0].ShowRim = true; Gauge_D_V.Scales[0].LabelColor = Color.Transparent; Gauge_D_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_D_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_D_V_Img.Source = "Gauge7.png";
                        Title_D_V.Margin = new Thickness(0, 138, 0, 0); Title_D_V.FontFamily = fontDefault;
                        Scale_D_V.Margin = new Thickness(0, 64, 0, 0); Scale_D_V.FontFamily = fontDefault;
                        Value_D_V.Margin = new Thickness(0, 0, 0, 0); Value_D_V.FontFamily = fontDigital;

                        Gauge_E_V.Scales[0].ShowRim = true; Gauge_E_V.Scales[0].LabelColor = Color.Transparent; Gauge_E_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_E_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_E_V_Img.Source = "Gauge7.png";
                        Title_E_V.Margin = new Thickness(0, 138, 0, 0); Title_E_V.FontFamily = fontDefault;
                        Scale_E_V.Margin = new Thickness(0, 64, 0, 0); Scale_E_V.FontFamily = fontDefault;
                        Value_E_V.Margin = new Thickness(0, 0, 0, 0); Value_E_V.FontFamily = fontDigital;

                        Gauge_F_V.Scales[0].ShowRim = true; Gauge_F_V.Scales[0].LabelColor = Color.Transparent; Gauge_F_V.Scales[0].MajorTickSettings.Color = Color.Transparent; Gauge_F_V.Scales[0].MinorTickSettings.Color = Color.Transparent;

                        Gauge_F_V_Img.Source = "Gauge7.png";
                        Title_F_V.Margin = new Thickness(0, 138, 0, 0); Title_F_V.FontFamily = fontDefault;
                        Scale_F_V.Margin = new Thickness(0, 64, 0, 0); Scale_F_V.FontFamily = fontDefault;
                        Value_F_V.Margin = new Thickness(0, 0, 0, 0); Value_F_V.FontFamily = fontDigital;

                        // A 10-wide range makes the portrait gauges show their value through the
                        // colored arc.
                        Range_A_V.Thickness = 10; Range_B_V.Thickness = 10; Range_C_V.Thickness = 10; Range_D_V.Thickness = 10; Range_E_V.Thickness = 10; Range_F_V.Thickness = 10;

                        // This is the only place portrait range colors are written, so they keep
                        // this accent color after a later switch to theme 0.
                        Range_A_V.Color = c; Range_B_V.Color = c; Range_C_V.Color = c; Range_D_V.Color = c; Range_E_V.Color = c; Range_F_V.Color = c;
                    }
                }
            }
        }
    }
}
