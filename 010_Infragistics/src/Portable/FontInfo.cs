/*
 * Holds font settings (family, size, style, weight, variant, stretch, line height and an extra
 * object) and counts changes to them in VersionNumber. A holder can tell whether the font changed
 * since it last looked by comparing that number. Every setter stores the value first and bumps the
 * count only when the new value differs from the old one.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Portable
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	internal class FontInfo
	{
		/// <summary>
		/// NaN marks size and line height as unset. All four of these assignments count as changes,
		/// so a new instance starts at version 4.
		/// </summary>
		public FontInfo()
		{
			FontSize = Double.NaN;
			LineHeight = Double.NaN; 
            FontStyle = "Normal";
            FontWeight = "Normal";
		}

		private int _versionNumber;
		public int VersionNumber
		{
			get { return this._versionNumber; }
		}

		private string _fontStyle;

		public string FontStyle
		{
			get { return this._fontStyle; }
			set 
			{ 
				var oldValue = this._fontStyle; 
				this._fontStyle = value;

				if (oldValue != this._fontStyle)
				{
					this.OnPropertyChanged("FontStyle");
				}
			}
		}
		/// <summary>
		/// Counts up to 100000, and the change after that gives 0, so the value always stays within
		/// 0..100000.
		/// </summary>
		private void OnPropertyChanged(string propertyName)
		{
			if (_versionNumber < 100000)
			{
				_versionNumber++;
			}
			else
			{
				_versionNumber = 0;
			}
		}

		private string _fontVariant;

		public string FontVariant
		{
			get { return this._fontVariant; }
			set 
			{ 
				var oldValue = this._fontVariant;
				this._fontVariant = value;

				if(this._fontVariant != oldValue)
				{
					this.OnPropertyChanged("FontVariant");
				}
			}
		}

		private string _fontWeight;

		public string FontWeight
		{
			get { return this._fontWeight; }
			set 
			{
				var oldValue = this._fontWeight;
				this._fontWeight = value;

				if (this._fontWeight != oldValue)
				{
					this.OnPropertyChanged("FontWeight");
				}				
			}
		}

		private double _fontSize;

		public double FontSize
		{
			get { return this._fontSize; }
			set 
			{ 
				var oldValue = this._fontSize; 
				this._fontSize = value;
				
				// NaN never equals NaN, so assigning NaN always counts as a change, even over NaN.
				if (this._fontSize != oldValue)
				{
					this.OnPropertyChanged("FontSize");
				}				
			}
		}

		private double _lineHeight;

		public double LineHeight
		{
			get { return this._lineHeight; }
			set 
			{ 
				var oldValue = this._lineHeight; 
				this._lineHeight = value;
				
				if (this._lineHeight != oldValue)
				{
					this.OnPropertyChanged("LineHeight");
				}				
			}
		}

		private string _fontFamily;

		public string FontFamily
		{
			get { return this._fontFamily; }
			set 
			{ 
				var oldValue = this._fontFamily; 
				this._fontFamily = value;
				
				if (this._fontFamily != oldValue)
				{
					this.OnPropertyChanged("FontFamily");
				}				
			}
		}

		private string _fontStretch;

		public string FontStretch
		{
			get { return this._fontStretch; }
			set 
			{ 
				var oldValue = this._fontStretch;
				this._fontStretch = value;

				if (this._fontStretch != oldValue)
				{
					this.OnPropertyChanged("FontStretch");
				}
			}
		}

		private object _otherInfo;

		public object OtherInfo
		{
			get { return this._otherInfo; }
			set 
			{ 
				var oldValue = this._otherInfo;
				this._otherInfo = value;

				// Compared by reference, unlike the string properties, which compare by value.
				if (this._otherInfo != oldValue)
				{
					this.OnPropertyChanged("OtherInfo");
				}
			}
		}
	}
}
