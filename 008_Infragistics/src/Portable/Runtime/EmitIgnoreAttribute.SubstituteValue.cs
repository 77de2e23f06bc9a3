using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>
    /// Specify enum field value replacement.
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class SubstituteValueAttribute : Attribute
	{
		/// <summary>
		/// Specify enum field value replacement.
		/// </summary>
		public SubstituteValueAttribute(object value)
		{
			// By default, case labels are allowed. A substituted value that cannot serve as a
			// switch label must turn this off through the named property.
			AllowCaseLabels = true;
			Value = value;
		}

		/// <summary>
		/// Specifies whether the value could be used as a switch case labels.
		/// </summary>
		public bool AllowCaseLabels { get; set; }

		/// <summary>
		/// Specifies value replacement.
		/// </summary>
		public object Value { get; set; }
	}

    /// <summary>
    /// Specify enum field value replacement in JAVA environment.
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class JAVASubstituteValueAttribute : Attribute
	{
		/// <summary>
		/// Specify enum field value replacement.
		/// </summary>
		public JAVASubstituteValueAttribute(object value)
		{
			// This uses the same default as SubstituteValueAttribute: case labels are allowed
			// unless they are set to false.
			AllowCaseLabels = true;
			Value = value;
		}

		/// <summary>
		/// Specifies whether the value could be used as a switch case labels.
		/// </summary>
		public bool AllowCaseLabels { get; set; }

		/// <summary>
		/// Specifies value replacement.
		/// </summary>
		public object Value { get; set; }
	}

    /// <summary>
    /// Specify enum field value replacement in Javascript environemnt.
    /// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class JSSubstituteValueAttribute : Attribute
	{
		/// <summary>
		/// Specify enum field value replacement.
		/// </summary>
		public JSSubstituteValueAttribute(object value)
		{
			// Case labels are allowed by default for the JavaScript substitution as well.
			AllowCaseLabels = true;
			Value = value;
		}

		/// <summary>
		/// Specifies whether the value could be used as a switch case labels.
		/// </summary>
		public bool AllowCaseLabels { get; set; }

		/// <summary>
		/// Specifies value replacement.
		/// </summary>
		public object Value { get; set; }
	}

	/// <summary>
	/// Specify enum field value replacement in Objective C environemnt.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class OBJCSubstituteValueAttribute : Attribute
	{
		/// <summary>
		/// Specify enum field value replacement.
		/// </summary>
		public OBJCSubstituteValueAttribute(object value)
		{
			// Case labels are allowed by default for the Objective-C substitution. Value is stored
			// as passed, including null.
			AllowCaseLabels = true;
			Value = value;
		}

		/// <summary>
		/// Specifies whether the value could be used as a switch case labels.
		/// </summary>
		public bool AllowCaseLabels { get; set; }

		/// <summary>
		/// Specifies value replacement.
		/// </summary>
		public object Value { get; set; }
	}

}
