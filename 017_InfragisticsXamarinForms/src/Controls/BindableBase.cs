using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// A <see cref="BindableObject"/> subclass with some extra features to help us with 100% XAML.
    /// </summary>
    public class BindableBase : BindableObject
	{

        /// <summary>
        /// This is used to inherit the binding context from the parent for any objects set in the 
        /// tree that do not have explicit say.
        /// </summary>
        private ISupportBindingContextInheritance _bindingInheritanceParent;

        /// <summary>
        /// Gets or sets the parent to inherit binding contexts from.
        /// </summary>
        /// <remarks>
        /// There needs to be a distinction between the parent specified by the <see cref="Parent"/> property
        /// and this property. This is because the binding context chain needs to be parallel to the element tree,
        /// and in some cases, the element tree isn't necessarily parallel to the logical tree (to which binding context inheritance
        /// might better be aligned. For example, a <see cref="ModelElement"/> is a child (in the tree) of some abstract element,
        /// but the <see cref="ModelElement"/> must inherit binding context from the <see cref="Chart"/>, not from the model root.
        /// This is because this is what is expected by the 100% XAML approach.
        /// </remarks>
        internal ISupportBindingContextInheritance BindingInheritanceParent
        {
            get
            {
                return this._bindingInheritanceParent;
            }

            set
            {
                // Assigning the same parent again does nothing, so the child is never added twice
                // to that parent's children list.
                if (value != _bindingInheritanceParent)
                {
                    // The child is removed from the old parent before the field changes, so the
                    // old parent never keeps a reference to an object that now inherits from
                    // somewhere else.
                    if (_bindingInheritanceParent != null)
                    {
                        _bindingInheritanceParent.Children.RemoveChild(this);
                    }

                    this._bindingInheritanceParent = value;
                    
                    // Assigning null only detaches the object; it then inherits from no parent.
                    if (_bindingInheritanceParent != null)
                    {
                        _bindingInheritanceParent.Children.AddChild(this);
                    }
                }
            }
        }

        /// <summary>
        /// This holds only properties that were marked or raised a change, and every value stored
        /// is true, so a missing key and false read the same way.
        /// </summary>
        private Dictionary<string, bool> _hasValue = new Dictionary<string, bool>();
        /// <summary>
        /// Returns all the properties with values in no particular order.
        /// </summary>
        /// <returns></returns>
        internal IEnumerable<string> GetPropertiesWithValues()
        {
            return _hasValue.Keys;
        }

        /// <summary>
        /// Whether the specified property has a value.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        internal bool HasValue(string propertyName)
        {
            bool has;
            // A name that was never marked gives false, not an exception.
            if (_hasValue.TryGetValue(propertyName, out has))
            {
                return has;
            }
            return false;
        }

        /// <summary>
        /// Mark a value as <see cref="HasValue(string)"/>.
        /// </summary>
        /// <param name="propertyName"></param>
        internal void MarkHasValue(string propertyName)
        {
            _hasValue[propertyName] = true;
        }

        /// <summary>
        /// Change the <see cref="HasValue(string)"/> feature.
        /// </summary>
        /// <param name="propertyName"></param>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // A change raised with a null name (all properties) marks nothing, because no single
            // property can be recorded.
            if (propertyName != null)
            {
                _hasValue[propertyName] = true;
            }
        }

        /// <summary>
        /// This method is called when the native control is replaced with another. This may cause the parent of
        /// the forms control to change. This method detects and updates forms parent accordingly.
        /// </summary>
        /// <param name="xfParent">The forms parent.</param>
        /// <param name="oldXfObject">The old forms object, which used to be the child of the parent.</param>
        /// <param name="newNativeObject">The new native object, which is to be the child of the parent.</param>
        internal static void SetParentFromNativeChange( object xfParent, object oldXfObject, object newNativeObject )
        {
            // A parent that is not an Element is ignored, and neither child's Parent is touched.
            var xfParentElement = xfParent as Element;

            if ( xfParentElement != null )
            {
                var xfOldChildElement = oldXfObject as Element;
                // The new native object is first mapped to its forms wrapper; if that mapping
                // gives no Element, only the old child is detached.
                var xfNewChildElement = Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject( newNativeObject ) as Element;
                ChangeParent( xfParentElement, xfOldChildElement, xfNewChildElement );
            }
        }

        /// <summary>
        /// This method is called when the forms control is replaced with another.This may cause the parent of
        /// the native control to change.This method detects and updates forms parent accordingly.
        /// </summary>
        /// <param name="xfParent">The forms parent.</param>
        /// <param name="oldNativeObject">The old native object, which used to be the child of the parent.</param>
        /// <param name="newXfObject">The new forms object, which is to be the child of the parent.</param>
        internal static void SetParentFromXfChange( object xfParent, object oldNativeObject, object newXfObject )
        {
            var xfParentElement = xfParent as Element;

            if ( xfParentElement != null )
            {
                // Here the old child is the one that needs mapping from native, the mirror of
                // SetParentFromNativeChange.
                var xfOldChildElement = Infragistics.Portable.Runtime.WidgetUtilities.FromNativeToXfObject( oldNativeObject ) as Element;
                var xfNewChildElement = newXfObject as Element;
                ChangeParent( xfParentElement, xfOldChildElement, xfNewChildElement );
            }
        }

        /// <summary>
        /// Administers update of Xamarin.Forms parent by providing the new and old forms children. This method simulates
        /// the Xamarin.Forms parent tracking and property change notification mechanism.
        /// </summary>
        /// <param name="parent">The Xamarin.Forms parent element.</param>
        /// <param name="oldChild">The old child, which is to be replaced.</param>
        /// <param name="newChild">The new child, which replaces the old one.</param>
        private static void ChangeParent( Element parent, Element oldChild, Element newChild )
        {
            // The old child is cleared only while it still points at this parent, so a child that
            // has already moved under another parent keeps that parent.
            if ( ( oldChild != null ) && ( oldChild.Parent == parent ) )
            {
                oldChild.Parent = null;
            }

            // A new child that already has a parent is left alone; only an orphan is adopted, so
            // an existing parent is never taken over.
            if ( ( newChild != null ) && ( newChild.Parent == null ) )
            {
                newChild.Parent = parent;
            }
        }
	}
}
