/*
 * Holds the legend's shared text style and orientation; every setter marks it dirty, even when it
 * assigns the same value. Only the IsDirty setter clears the flag, which LegendBase does after
 * pushing settings to its container and callbacks.
 */
using Android.Graphics;

namespace Infragistics.Controls.Charts
{
	public class LegendSettings
	{
		bool _isHorizontal;
		string _fontFamily;
        TypefaceStyle _fontStyle;
		double _fontSize;
		Color _textColor;


		bool _isDirty;

		public bool IsHorizontal
		{
			get
			{
				return this._isHorizontal;
			}
			set
			{
				this._isHorizontal = value;
				_isDirty = true;
			}
		}
		public string FontFamily
		{
			get
			{
				return this._fontFamily;
			}
			set
			{
				this._fontFamily = value; 
				_isDirty = true;
			}
		}
		public TypefaceStyle FontStyle
		{
			get
			{
				return this._fontStyle;
			}
			set
			{
				this._fontStyle = value; _isDirty = true;
			}
		}
		public double FontSize
		{
			get
			{
				return this._fontSize;
			}
			set
			{
				this._fontSize = value; _isDirty = true;
			}
		}
		public Color TextColor
		{
			get
			{
				return this._textColor;
			}
			set
			{
				this._textColor = value; _isDirty = true;
			}
		}

		/// <summary>
		/// Item adapters read this to decide whether to restyle an existing text view.
		/// </summary>
		public bool IsDirty
		{
			get { return _isDirty; }
			set { _isDirty = value; }
		}
	}
}
