using Infragistics.Portable.Runtime;
using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts {
	/// <summary>
	/// Represents a layer of Callout annotations.
	/// </summary>
	public partial class CalloutLayer : AnnotationLayer {

		#region Constructors
		/// <summary>
		/// Instantiates a new instance of this class.
		/// </summary>
		public CalloutLayer()
		{
		}
		#endregion

	}
}
