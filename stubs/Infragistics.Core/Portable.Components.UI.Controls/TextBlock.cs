// Stand-in: the engine's text element; it keeps the width last measured for a font so a renderer measures text once.
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Portable.Components.UI.Controls
{
    internal class TextBlock : FrameworkElement
    {
        private string _text;
        private object _measuredFont;
        private int _measuredVersion;
        private double _measuredWidth = -1;

        public string Text
        {
            get { return _text; }
            set
            {
                if (_text != value)
                    _measuredWidth = -1;
                _text = value;
            }
        }

        public Brush Fill { get; set; }

        /// <summary>The width measured for this text with the given font and font version, or -1 when there is none.</summary>
        public double GetHistoricalWidth(object fontData, int sourceVersion)
        {
            return Equals(_measuredFont, fontData) && _measuredVersion == sourceVersion ? _measuredWidth : -1;
        }

        public void SetHistoricalWidth(object fontData, int sourceVersion, double width)
        {
            _measuredFont = fontData;
            _measuredVersion = sourceVersion;
            _measuredWidth = width;
        }
    }
}
