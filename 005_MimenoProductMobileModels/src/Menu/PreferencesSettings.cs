/*
 * Holds two user preference flags, for biometrics and remember-me, in an object that exposes a
 * property-change event for binding.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using PropertyChanged;

namespace Mimeno.Product.Mobile.Models.Menu
{
	public class PreferencesSettings : INotifyPropertyChanged
	{
		public bool BioMetricsEnabled { get; set; }

		public bool RememberMeEnabled { get; set; }

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
