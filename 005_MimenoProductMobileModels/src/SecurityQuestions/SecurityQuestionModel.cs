/*
 * Represents one selectable security question, raising PropertyChanged from each setter only when
 * the text or the selection flag actually changes.
 */
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.SecurityQuestions
{
    public class SecurityQuestionModel : INotifyPropertyChanged
    {
        public string Question {
            get { return _question; }
            set
            {
                if (string.Equals(_question, value, System.StringComparison.Ordinal))
                {
                    return;
                }
                _question = value;
                OnPropertyChanged(nameof(Question));
            }
        }

        public bool IsSelected {
            get { return _isSelected; }
            set
            {
                // Assigning the current value returns early, so selection code can set the flag
                // freely without sending duplicate events to listeners.
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        private string _question;
        private bool _isSelected;

        public SecurityQuestionModel()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Setters use this overload to build the event arguments from the property name; derived
        /// classes can pass their own arguments to the protected overload.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
