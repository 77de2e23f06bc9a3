/*
 * Holds one selectable notification choice, with a name, a display name and a selection flag. It
 * raises PropertyChanged only when a setter receives a value different from the stored one, so
 * bound views refresh just on real changes.
 */
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.MFA.Requests
{
   public class NotificationOption : INotifyPropertyChanged
   {
      string _name;
      string _friendlyName;
      bool _isSelected;

      public event PropertyChangedEventHandler PropertyChanged;

      public string Name
      {
         get { return _name; }
         set
         {
            // The comparison is ordinal, so assigning an equal string, or null over null, returns
            // early without raising the event.
            if (string.Equals(_name, value) == true)
               return;

            _name = value;
            this.OnPropertyChanged(nameof(Name));
         }
      }
      public string FriendlyName
      {
         get { return _friendlyName; }
         set
         {
            if (string.Equals(_friendlyName, value) == true)
               return;

            _friendlyName = value;
            this.OnPropertyChanged(nameof(FriendlyName));
         }
      }

      public bool IsSelected
      {
         get { return _isSelected; }
         set
         {
            // Assigning the current value leaves listeners untouched.
            if (_isSelected == value)
               return;

            _isSelected = value;
            this.OnPropertyChanged(nameof(IsSelected));
         }
      }

      protected void OnPropertyChanged(string propertyName)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
   }
}
