/*
 * Holds one dependent entry with an id, a name and two flags, and notifies bound listeners through
 * PropertyChanged whenever a setter actually changes a value. Each setter compares first and
 * returns early on an equal value, so assigning the same value again raises no event.
 */
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.Profile
{
    public class Dependent : INotifyPropertyChanged
    {
        public string DependentId {
            get { return _dependentId; }
            set
            {
                // Ordinal comparison is exact and case-sensitive: "ann" to "Ann" raises an event,
                // null to null does not, and null to an empty string does.
                if (string.Equals(_dependentId, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _dependentId = value;
                OnPropertyChanged(nameof(DependentId));
            }
        }

        public string Name {
            get { return _name; }
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool Self {
            get { return _self; }
            set
            {
                if (_self == value)
                {
                    return;
                }
                _self = value;
                OnPropertyChanged(nameof(Self));
            }
        }

        public bool Selected {
            get { return _selected; }
            set
            {
                if (_selected == value)
                {
                    return;
                }
                _selected = value;
                OnPropertyChanged(nameof(Selected));
            }
        }

        private string _dependentId;
        private string _name;
        private bool _self;
        private bool _selected;

        public Dependent()
        {
        }

        /// <summary>
        /// The attribute targets the compiler-generated delegate field behind the event, so
        /// subscribers are left out by serializers that honour NonSerialized.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
