/*
 * Holds two sets of Infragistics gauge brushes, one for a disabled look and one for an enabled
 * look, and recolors Xamarin.Forms labels to match. The constructor builds both sets, and the two
 * label methods set text colors directly without going through the brushes.
 */
using Infragistics.XamarinForms;
using Xamarin.Forms;
using Brush = Infragistics.XamarinForms.Brush;
using SolidColorBrush = Infragistics.XamarinForms.SolidColorBrush;

namespace RALTEVO
{
    public class clsGaugeBrush
    {
        /// <summary>
        /// The disabled set shares one color, 0xFF808080, across font, ticks, label and every
        /// needle part.
        /// </summary>
        private Brush m_brGaugeDisableFontBrush;
        private Brush m_brGaugeDisableMajorTickBrush;
        private Brush m_brGaugeDisableMinorTickBrush;
        private Brush m_brGaugeDisableLabelBrush;
        private Brush m_brGaugeDisableNeedleBrush;
        private Brush m_brGaugeDisableNeedleOutlineBrush;
        private Brush m_brGaugeDisableNeedlePivotBrush;

        /// <summary>
        /// In the enabled set, font, tick and label brushes use 0xFFFFFFFF, and the needle, its
        /// outline and its pivot use 0xFFE94709.
        /// </summary>
        private Brush m_brGaugeEnableFontBrush;
        private Brush m_brGaugeEnableMajorTickBrush;
        private Brush m_brGaugeEnableMinorTickBrush;
        private Brush m_brGaugeEnableLabelBrush;
        private Brush m_brGaugeEnableNeedleBrush;
        private Brush m_brGaugeEnableNeedleOutlineBrush;
        private Brush m_brGaugeEnableNeedlePivotBrush;

        /// <summary>
        /// Each field gets its own new SolidColorBrush, even where the colors are equal.
        /// </summary>
        public clsGaugeBrush()
        {
            m_brGaugeDisableFontBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableMajorTickBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableMinorTickBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableLabelBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableNeedleBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableNeedleOutlineBrush = new SolidColorBrush(Color.FromUint(0xFF808080));
            m_brGaugeDisableNeedlePivotBrush = new SolidColorBrush(Color.FromUint(0xFF808080));

            m_brGaugeEnableFontBrush = new SolidColorBrush(Color.FromUint(0xFFFFFFFF));
            m_brGaugeEnableMajorTickBrush = new SolidColorBrush(Color.FromUint(0xFFFFFFFF));
            m_brGaugeEnableMinorTickBrush = new SolidColorBrush(Color.FromUint(0xFFFFFFFF));
            m_brGaugeEnableLabelBrush = new SolidColorBrush(Color.FromUint(0xFFFFFFFF));
            m_brGaugeEnableNeedleBrush = new SolidColorBrush(Color.FromUint(0xFFE94709));
            m_brGaugeEnableNeedleOutlineBrush = new SolidColorBrush(Color.FromUint(0xFFE94709));
            m_brGaugeEnableNeedlePivotBrush = new SolidColorBrush(Color.FromUint(0xFFE94709));
        }

        /// <summary>
        /// Uses the same color value as the enabled font brush, so the label matches an enabled
        /// gauge.
        /// </summary>
        public void enableLabel(Label pLabel)
        {
            pLabel.TextColor = Color.FromUint(0xFFFFFFFF);
        }

        /// <summary>
        /// Uses the same color value as the disabled brushes.
        /// </summary>
        public void disableLabel(Label pLabel)
        {
            pLabel.TextColor = Color.FromUint(0xFF808080);
        }
    }
}
