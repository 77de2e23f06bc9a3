// Stand-in: the engine's property-change listener plumbing (interfaces and the listener store that 008's lists use).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Infragistics
{
    internal interface IPropertyChangeListener : ITypedPropertyChangeListener<object, string>
    {
    }

    internal interface ISupportPropertyChangeNotifications
    {
        void AddListener(IPropertyChangeListener listener, bool useWeakReference);
        void RemoveListener(IPropertyChangeListener listener);
    }

    /// <summary>
    /// Keeps listeners in a compact form: null (none), one listener (or a WeakReference to it), or a list of them.
    /// </summary>
    internal static class ListenerList
    {
        internal static object GetItemHelper(object item)
        {
            var wr = item as WeakReference;
            return wr != null ? wr.Target : item;
        }

        internal static object Add(object listeners, object listener, bool useWeakReference)
        {
            object entry = useWeakReference ? new WeakReference(listener) : listener;
            if (listeners == null)
                return entry;
            var list = listeners as List<object>;
            if (list == null)
                list = new List<object> { listeners };
            list.Add(entry);
            return list;
        }

        internal static object Remove(object listeners, object listener)
        {
            if (listeners == null)
                return null;
            var list = listeners as List<object>;
            if (list == null)
                return ReferenceEquals(GetItemHelper(listeners), listener) ? null : listeners;
            for (int i = list.Count - 1; i >= 0; i--)
            {
                object target = GetItemHelper(list[i]);
                if (ReferenceEquals(target, listener) || target == null)
                    list.RemoveAt(i);
            }
            return list.Count == 0 ? null : list.Count == 1 ? list[0] : list;
        }

        internal static void RaisePropertyChanged<TItem, TProperty>(object listeners, TItem sender, TProperty property, object extraInfo)
        {
            var list = listeners as List<object>;
            if (list == null)
            {
                Raise(GetItemHelper(listeners), sender, property, extraInfo);
                return;
            }
            foreach (var entry in list.ToArray())
                Raise(GetItemHelper(entry), sender, property, extraInfo);
        }

        private static void Raise<TItem, TProperty>(object listener, TItem sender, TProperty property, object extraInfo)
        {
            var typed = listener as ITypedPropertyChangeListener<TItem, TProperty>;
            if (typed != null)
                typed.OnPropertyValueChanged(sender, property, extraInfo);
            else if (listener is IPropertyChangeListener untyped)
                untyped.OnPropertyValueChanged(sender, property == null ? null : property.ToString(), extraInfo);
        }
    }

    internal static class CoreUtilities
    {
        internal static void ValidateNotNull(object value)
        {
            if (value == null)
                throw new ArgumentNullException("value");
        }

        internal static object GetWeakReferenceTargetSafe(WeakReference reference)
        {
            return reference == null ? null : reference.Target;
        }
    }
}
