/*
 * Abstract base for category series that plot a range between two values. It holds two bindable
 * string paths, HighMemberPath and LowMemberPath, both null by default. Setting either one records
 * its name through MarkHasValue. The validation callback always returns true, so any string,
 * including null or empty, is stored as given, with no check that it names a member.
 */
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable.Component;
using Infragistics.Portable.Component.Util;
using Infragistics.Portable.Runtime;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
	public abstract class RangeCategorySeries : CategorySeries
	{
		/// <summary>
		/// The path is a plain string, and nothing here requires the high and low paths to differ.
		/// </summary>
		public static readonly BindableProperty HighMemberPathProperty = BindableProperty.Create("HighMemberPath",
			typeof(string), typeof(RangeCategorySeries), default(string),
			BindingMode.OneWay,
			(o, v) => { ((RangeCategorySeries)o).MarkHasValue("HighMemberPath"); return true; });
		public string HighMemberPath
		{
			get { return (string)GetValue(HighMemberPathProperty); }
			set { SetValue(HighMemberPathProperty, value); }
		}

		public static readonly BindableProperty LowMemberPathProperty = BindableProperty.Create("LowMemberPath",
			typeof(string), typeof(RangeCategorySeries), default(string),
			BindingMode.OneWay,
			(o, v) => { ((RangeCategorySeries)o).MarkHasValue("LowMemberPath"); return true; });
		public string LowMemberPath
		{
			get { return (string)GetValue(LowMemberPathProperty); }
			set { SetValue(LowMemberPathProperty, value); }
		}

		/// <summary>
		/// Adds no setup of its own. Since the class is abstract, it is constructed only as part of
		/// a subclass.
		/// </summary>
		protected internal RangeCategorySeries()
		{
		}

		/// <summary>
		/// Runs the renderer registration Init before this type or any subclass is first used.
		/// </summary>
		static RangeCategorySeries()
		{
			DataChartXfRendererExternalObjectRegistration.Init();
		}
	}
}
