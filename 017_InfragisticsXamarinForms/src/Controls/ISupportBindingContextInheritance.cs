/*
 * Lets an object expose its parent and children and pass its binding context down.
 */
namespace Infragistics.XamarinForms.Controls
{
    internal interface ISupportBindingContextInheritance
	{
		ISupportBindingContextInheritance Parent { get; }
		BindingContextChildren Children { get; }
		bool HasChildren { get; }
		void InitializeChildBindingContext(BindableBase child);
	}
}
