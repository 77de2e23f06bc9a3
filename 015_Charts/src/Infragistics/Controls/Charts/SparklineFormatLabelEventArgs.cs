using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public wrapper for the implementation's label-format event arguments. Label writes go
	/// straight through to the implementation, so a handler's change affects the rendered label.
	/// </summary>
	public class SparklineFormatLabelEventArgs : IWidgetExternalObject
	{
		#region Fields

		/// <summary>
		/// Returns an instance of Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs _implementation;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		public SparklineFormatLabelEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs())
		{
		}

		/// <summary>
		/// Wraps existing implementation args and sets the back-reference so the same wrapper is
		/// reachable from the implementation side.
		/// </summary>
		internal SparklineFormatLabelEventArgs(Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		#endregion // Constructors

		// Ensure that the registration assembly is always loaded with the assembly of this type. 
		static SparklineFormatLabelEventArgs() 
		{ 
			// Registration has to be done before the factory is asked to wrap implementation args
			// into this type.
			SparklineExternalObjectRegistration.Init();
		}

		#region Instance Variables

		internal Infragistics.Controls.Charts.Implementation.SparklineFormatLabelEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		/// <summary>
		/// Gets/sets the data label.
		/// </summary>
		public string Label
		{
			get
			{
				return (string)(this.Implementation.Label);
			}
			set
			{
				this.Implementation.Label = value;
			}
		}

		/// <summary>
		/// Gets the data value.
		/// </summary>
		public object Value
		{
			// The value is read-only and is passed through exactly as the implementation gives it.
			get
			{
				return (object)(this.Implementation.Value);
			}
		}

		#endregion // Instance Variables
	}
}
