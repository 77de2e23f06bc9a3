/*
 * Gives an Element two abilities. It remembers which properties have ever changed, and it pushes
 * its binding context down to BindableBase children that are not part of its element tree.
 * Children register through a BindingContextChildren list that is created the first time it is
 * accessed. When the binding context changes, each registered child receives it as an inherited
 * context. A newly registered child gets the current context through
 * InitializeChildBindingContext.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// An <see cref="Element"/> subclass that tracks which properties have values and passes its binding context on to its children.
    /// </summary>
    public class ElementBase : Element, ISupportBindingContextInheritance
    {
        private BindingContextChildren _bindingContextChildren;

        /// <summary>
        /// Within this class, entries are only ever set to true and never removed. HasValue
        /// therefore stays true once a property has been marked or has raised a change.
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
            // A null name, used for an all-properties change notification, is not recorded.
            if (propertyName != null)
            {
                _hasValue[propertyName] = true;
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The field is checked first so the child list is not created just to forward this
            // call when nothing has registered and the parent cannot pass a context down.
            if (_bindingContextChildren != null || Parent is ISupportBindingContextInheritance)
            {
                ((ISupportBindingContextInheritance)this).Children.OnParentSet();
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            // HasChildren reads the field rather than the Children getter, so an element with no
            // registered children does not allocate an empty list here.
            if (((ISupportBindingContextInheritance)this).HasChildren)
            {
                var context = BindingContext;
                foreach (BindableObject child in ((ISupportBindingContextInheritance)this).Children)
                {
                    SetInheritedBindingContext(child, context);
                }
            }
        }

        BindingContextChildren ISupportBindingContextInheritance.Children
        {
            get
            {
                if (_bindingContextChildren == null)
                {
                    _bindingContextChildren = new BindingContextChildren(this);
                }
                return _bindingContextChildren;
            }
        }

        bool ISupportBindingContextInheritance.HasChildren
        {
            get
            {
                return _bindingContextChildren != null && _bindingContextChildren.Count > 0;
            }
        }

        ISupportBindingContextInheritance ISupportBindingContextInheritance.Parent
        {
            get
            {
                return Parent as ISupportBindingContextInheritance;
            }
        }

        void ISupportBindingContextInheritance.InitializeChildBindingContext(BindableBase child)
        {
            SetInheritedBindingContext(child, BindingContext);
        }
    }
}
