using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
    public class ViewBase : View, ISupportBindingContextInheritance
	{
		private BindingContextChildren _bindingContextChildren;

		internal IEnumerable<string> GetPropertiesWithValues()
		{
			return _hasValue.Keys;
		}
		internal bool HasValue(string propertyName)
		{
			bool result;
			if(_hasValue.TryGetValue(propertyName, out result))
			{
				return result;
			}
			else
			{
				return false;
			}
		}
		internal void MarkHasValue(string propertyName)
		{
			_hasValue[propertyName] = true;
		}
		private Dictionary<string, bool> _hasValue = new Dictionary<string, bool>();

		protected override void OnPropertyChanged(string propertyName = null)
		{
			base.OnPropertyChanged(propertyName);
			_hasValue[propertyName] = true;
		}

		protected override void OnParentSet()
		{
			base.OnParentSet();
			if(_bindingContextChildren != null || Parent is ISupportBindingContextInheritance)
			{
				((ISupportBindingContextInheritance)this).Children.OnParentSet();
			}
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if(((ISupportBindingContextInheritance)this).HasChildren)
			{
				object bindingContext = BindingContext;
				foreach(BindableObject child in ((ISupportBindingContextInheritance)this).Children)
				{
					BindableObject.SetInheritedBindingContext(child, bindingContext);
				}
			}
		}

		BindingContextChildren ISupportBindingContextInheritance.Children
		{
			get
			{
				if(_bindingContextChildren == null)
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
			BindableObject.SetInheritedBindingContext(child, BindingContext);
		}
	}
}
