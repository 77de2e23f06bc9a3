/*
 * Tracks the bindable children an owner passes its binding context to, and keeps the owner listed
 * in its parent's children. When the owner's parent changes, OnParentSet moves the owner from the
 * old parent's list to the new parent's list. AddChild gives a new BindableBase child the owner's
 * context immediately. The list is created on the first add, so Count and enumeration treat a
 * missing list as empty.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls
{
	internal class BindingContextChildren : IEnumerable<BindableObject>
	{
		private readonly ISupportBindingContextInheritance _owner;
		private List<BindableObject> _children;
		private ISupportBindingContextInheritance _parent;

		internal BindingContextChildren(ISupportBindingContextInheritance owner)
		{
			_owner = owner;
		}

		internal void OnParentSet()
		{
			ISupportBindingContextInheritance newParent = _owner.Parent;
			// If the parent has not changed, nothing happens, so the owner is never added to the
			// same parent twice.
			if(newParent == _parent)
			{
				return;
			}
			if(_parent != null)
			{
				// The owner leaves the old parent's list before joining the new one, so the old
				// parent stops passing its context to it.
				_parent.Children.RemoveChild(_owner as BindableObject);
			}
			_parent = newParent;
			if(_parent != null)
			{
				_parent.Children.AddChild(_owner as BindableObject);
			}
		}

		internal void AddChild(BindableObject child)
		{
			if (_children == null)
			{
				_children = new List<BindableObject>();
			}
			_children.Add(child);
			// Only BindableBase children receive the owner's binding context here; other children
			// are just listed.
			if(child is BindableBase)
			{
				_owner.InitializeChildBindingContext(child as BindableBase);
			}
		}

		internal void RemoveChild(BindableObject child)
		{
			if(_children != null)
			{
				// Removing a child that was never added leaves the list unchanged.
				_children.Remove(child);
			}
		}

		internal int Count
		{
			get
			{
				if(_children == null)
				{
					return 0;
				}
				else
				{
					return _children.Count;
				}
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			if(_children == null)
			{
				return Enumerable.Empty<BindableObject>().GetEnumerator();
			}
			else
			{
				IEnumerator<BindableObject> result = _children.GetEnumerator();
				return result;
			}
		}

		IEnumerator<BindableObject> IEnumerable<BindableObject>.GetEnumerator()
		{
			if(_children == null)
			{
				return Enumerable.Empty<BindableObject>().GetEnumerator();
			}
			else
			{
				IEnumerator<BindableObject> result = _children.GetEnumerator();
				return result;
			}
		}
	}
}
