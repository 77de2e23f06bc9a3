using System.ComponentModel;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Components;
using Infragistics.Portable.Helpers;
using Infragistics.Portable.Primitives;
using Infragistics.Portable.TypeConverters;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Primitives;
using Infragistics.Portable.Editors;
using Infragistics.Portable.Behaviors;
using Infragistics.Portable.Scripting;
using Infragistics.Utility;


using Infragistics.Portable.DataSources;
using Infragistics.Portable.Components.UI.Commands;
using Infragistics.Portable.Collections;
using Infragistics.Portable.ViewModel;
using Infragistics.Portable.Components.Layouts;
using Infragistics.Utility.Parsing;
using Infragistics.Controls.Charts.Util;
#pragma warning disable 0108
namespace Infragistics.Controls.Charts.Implementation 
{
	/// <summary>
	/// Defines the synchronization settings for a chart.
	/// </summary>
	[DontObfuscate]
	[WidgetFlattenedMemberInfo("{0}{1}")]
	internal  class SyncSettings : FrameworkElement, INotifyPropertyChanged
	
	{
		#region Members

		/// <summary>
		/// RaisePropertyChanged reports these names, so each must match the name registered for its
		/// dependency property. Rename both together.
		/// </summary>
		internal const string SyncChannelPropertyName			= "SyncChannel";
		internal const string SynchronizeVerticallyPropertyName	= "SynchronizeVertically";
		internal const string SynchronizeHorizontallyPropertyName = "SynchronizeHorizontally";

		#region SyncChannel

		/// <summary>
		/// Gets or sets the name of the synchronization channel.
		/// </summary>
        [SuppressWidgetMember]
		public string SyncChannel
		{
			// Returns null until a channel is set, because the registered default is null.
			get
			{
				return (string)this.GetValue(SyncSettings.SyncChannelProperty);
			}
			set
			{
				// The value is set through the dependency property, so its change callback raises
				// both notices.
				this.SetValue(SyncSettings.SyncChannelProperty, value);
			}
		}




		/// <summary>
		/// Identifies the SyncChannel dependency property.
		/// </summary>
		public static readonly DependencyProperty SyncChannelProperty = DependencyProperty.Register("SyncChannel",
			typeof(string), typeof(SyncSettings),
			new PropertyMetadata(null,
			(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				((SyncSettings)o).RaisePropertyChanged(SyncSettings.SyncChannelPropertyName, e.OldValue, e.NewValue)));

		#endregion // SyncChannel

		#region SynchronizeVertically

		/// <summary>
		/// Gets or sets a value determining whether vertical synchronization should occur between linked charts. Default
		/// value is true.
		/// </summary>
        [WidgetDefaultBoolean(true)]
        public bool SynchronizeVertically
		{
			// The cast never meets null because the registered default is true, so vertical
			// following stays on until it is turned off.
			get
			{
				return (bool)this.GetValue(SyncSettings.SynchronizeVerticallyProperty);
			}
			set
			{
				this.SetValue(SyncSettings.SynchronizeVerticallyProperty, value);
			}
		}




		/// <summary>
		/// Identifies the SynchronizeVertically dependency property.
		/// </summary>
		public static readonly DependencyProperty SynchronizeVerticallyProperty = DependencyProperty.Register("SynchronizeVertically",
			typeof(bool), typeof(SyncSettings),
			new PropertyMetadata(true,
			(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				((SyncSettings)o).RaisePropertyChanged(SyncSettings.SynchronizeVerticallyPropertyName, e.OldValue, e.NewValue)));

		#endregion // SynchronizeVertically

		#region SynchronizeHorizontally

		/// <summary>
		/// Gets or sets a value determining whether horizontal synchronization should occur between linked charts. Default
		/// value is true.
		/// </summary>
        [WidgetDefaultBoolean(true)]
        public bool SynchronizeHorizontally
		{
			// As with vertical sync, the registered default is true, so charts follow in both
			// directions unless this is switched off.
			get
			{
				return (bool)this.GetValue(SyncSettings.SynchronizeHorizontallyProperty);
			}
			set
			{
				this.SetValue(SyncSettings.SynchronizeHorizontallyProperty, value);
			}
		}




		/// <summary>
		/// Identifies the SynchronizeHorizontally dependency property.
		/// </summary>
		public static readonly DependencyProperty SynchronizeHorizontallyProperty = DependencyProperty.Register("SynchronizeHorizontally",
			typeof(bool), typeof(SyncSettings),
			new PropertyMetadata(true,
			(DependencyObject o, DependencyPropertyChangedEventArgs e) =>
				((SyncSettings)o).RaisePropertyChanged(SyncSettings.SynchronizeHorizontallyPropertyName, e.OldValue, e.NewValue)));

		#endregion // SynchronizeHorizontally

		#endregion // Members

		#region Methods

		#region Protected
		/// <summary>
		/// This method is called when the value of a property is updated.
		/// </summary>
		protected void RaisePropertyChanged(string propertyName, object oldValue, object newValue)
		{
			// The dependency property change callbacks raise both notices. PropertyChanged fires
			// first and carries only the name. PropertyUpdated fires next. Either event may have
			// no handlers.
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
			// Only this event carries both the previous and the new value.
			if (this.PropertyUpdated != null)
			{
				this.PropertyUpdated(this, 
					new PropertyUpdatedEventArgs(propertyName, oldValue, newValue));
			}
		}
		#endregion Protected

		#endregion // Methods
	 
		#region Events

		#region INotifyPropertyChanged implementation
		/// <summary>
		/// Fires when a property value is changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion 

		#region PropertyUpdated
		/// <summary>
		/// Fires when a property value is changed
		/// </summary>
		public event PropertyUpdatedEventHandler PropertyUpdated;
		#endregion

		#endregion // Events
	}	
 }

#pragma warning restore 0108
