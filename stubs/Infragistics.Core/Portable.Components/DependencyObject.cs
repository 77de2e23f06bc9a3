// Stand-in: the engine's dependency-property system (registered properties with defaults, per-object values, change callbacks).
using System;
using System.Collections.Generic;

namespace Infragistics.Portable.Components
{
    internal sealed class DependencyProperty
    {
        private static int _nextId;

        private DependencyProperty(string name, Type propertyType, Type ownerType, PropertyMetadata metadata)
        {
            this.Name = name;
            this.PropertyType = propertyType;
            this.OwnerType = ownerType;
            this.Metadata = metadata ?? new PropertyMetadata(null);
            this.Id = System.Threading.Interlocked.Increment(ref _nextId);
            this.DefaultValue = Fit(this.Metadata.DefaultValue, propertyType);
        }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        internal PropertyMetadata Metadata { get; private set; }
        internal object DefaultValue { get; private set; }
        internal int Id { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata metadata)
        {
            return new DependencyProperty(name, propertyType, ownerType, metadata);
        }

        // A default given as another numeric type (0 for a double property) is stored as the property's type,
        // and a missing default of a value type is that type's zero value, so getters can unbox it.
        private static object Fit(object value, Type type)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum && value is IConvertible)
                return Enum.ToObject(target, value);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
                return Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
            return value;
        }

        public override string ToString() { return this.Name; }
    }

    internal class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { this.DefaultValue = defaultValue; }
        public PropertyMetadata(object defaultValue, PropertyChangedCallback propertyChangedCallback)
            : this(defaultValue)
        {
            this.PropertyChangedCallback = propertyChangedCallback;
        }

        public object DefaultValue { get; private set; }
        public PropertyChangedCallback PropertyChangedCallback { get; private set; }
    }

    internal class DependencyPropertyChangedEventArgs : EventArgs
    {
        public DependencyPropertyChangedEventArgs(DependencyProperty property, object oldValue, object newValue)
        {
            this.Property = property;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public DependencyProperty Property { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    internal class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty property)
        {
            object value;
            return _values.TryGetValue(property, out value) ? value : property.DefaultValue;
        }

        public void SetValue(DependencyProperty property, object value)
        {
            object oldValue = this.GetValue(property);
            _values[property] = value;
            if (!Equals(oldValue, value) && property.Metadata.PropertyChangedCallback != null)
                property.Metadata.PropertyChangedCallback(this, new DependencyPropertyChangedEventArgs(property, oldValue, value));
        }

    }
}
