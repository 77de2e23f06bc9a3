namespace Mimeno.Product.Mobile.Models.Agreements
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Bindable agreement model: each setter returns early when the value is unchanged, so
    /// PropertyChanged only fires on a real change.
    /// </summary>
    public class ReviewableAgreement : INotifyPropertyChanged
    {
        private string _agreementId;

        private string _agreementType;

        private string _title;

        private string _summary;

        private string _text;

        private bool _confirmationRequired;

        private string _confirmationLabel;

        /// <summary>
        /// Non-nullable, so an agreement never agreed to reads as DateTime.MinValue unless a value
        /// is set.
        /// </summary>
        private DateTime _dateAgreed;

        private string _version;

        private string _agreementState;

        private DateTime? _dateTerminated;

        private bool _confirmationRequiredLabelError;

        /// <summary>
        /// Fires every time a property is changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the unique identifier for this agreement.
        /// </summary>
        public string AgreementID
        {
            get
            {
                return _agreementId;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so a change in letter case alone still
                // counts as a change and raises the event.
                if (string.Equals(_agreementId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _agreementId = value;
                OnPropertyChanged(nameof(AgreementID));
            }
        }

        /// <summary>
        /// Gets or sets the type of agreement. Used to group like agreements for showing agreement history.
        /// </summary>
        public string AgreementType
        {
            get
            {
                return _agreementType;
            }
            set
            {
                if (string.Equals(_agreementType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _agreementType = value;
                OnPropertyChanged(nameof(AgreementType));
            }
        }

        /// <summary>
        /// Gets or sets the title of this agreement.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                {
                    return;
                }
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Gets or sets the agreement summary presented to the customer.
        /// </summary>
        public string Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                if (string.Equals(_summary, value, StringComparison.Ordinal))
                {
                    return;
                }
                _summary = value;
                OnPropertyChanged(nameof(Summary));
            }
        }

        /// <summary>
        /// Gets or sets the HTML text for this agreement.
        /// </summary>
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                if (string.Equals(_text, value, StringComparison.Ordinal))
                {
                    return;
                }
                _text = value;
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Gets or sets whether the customer is required to confirm that they have reviewed this agreement.
        /// </summary>
        public bool ConfirmationRequired
        {
            get
            {
                return _confirmationRequired;
            }
            set
            {
                if (_confirmationRequired == value)
                {
                    return;
                }
                _confirmationRequired = value;
                OnPropertyChanged(nameof(ConfirmationRequired));
            }
        }

        /// <summary>
        /// Gets or sets the text that prompts the customer to confirm that they have
        /// reviewed the agreement. (e.g. "I attest that I have read and reviewed this agreement.")
        /// </summary>
        public string ConfirmationLabel
        {
            get
            {
                return _confirmationLabel;
            }
            set
            {
                if (string.Equals(_confirmationLabel, value, StringComparison.Ordinal))
                {
                    return;
                }
                _confirmationLabel = value;
                OnPropertyChanged(nameof(ConfirmationLabel));
            }
        }

        /// <summary>
        /// Gets or sets the date the customer agreed to this agreement, if they have.
        /// </summary>
        public DateTime DateAgreed
        {
            get
            {
                return _dateAgreed;
            }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so changing a date from
                // Local to Utc with the same ticks raises no event.
                if (DateTime.Equals(_dateAgreed, value))
                {
                    return;
                }
                _dateAgreed = value;
                OnPropertyChanged(nameof(DateAgreed));
            }
        }

        /// <summary>
        /// Gets or sets the agreement version.
        /// </summary>
        public string Version
        {
            get
            {
                return _version;
            }
            set
            {
                if (string.Equals(_version, value, StringComparison.Ordinal))
                {
                    return;
                }
                _version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Gets or sets the state of the agreement.
        /// </summary>
        public string AgreementState
        {
            get
            {
                return _agreementState;
            }
            set
            {
                if (string.Equals(_agreementState, value, StringComparison.Ordinal))
                {
                    return;
                }
                _agreementState = value;
                // Declined and Expired are read from AgreementState, so bindings to them must be
                // told to refresh whenever the state changes.
                OnPropertyChanged(nameof(Declined));
                OnPropertyChanged(nameof(Expired));
                OnPropertyChanged(nameof(AgreementState));
            }
        }

        /// <summary>
        /// Gets or sets the date of termination.
        /// </summary>
        public DateTime? DateTerminated
        {
            get
            {
                return _dateTerminated;
            }
            set
            {
                // Nullable comparison: two nulls count as equal and return early, while null
                // against any date counts as a change.
                if (DateTerminated == value)
                {
                    return;
                }
                _dateTerminated = value;
                OnPropertyChanged(nameof(DateTerminated));
            }
        }

        /// <summary>
        /// Gets or sets whether we should display an error message if the customer has not
        /// confirmed that they have read the agreement.
        /// </summary>
        public bool ConfirmationRequiredLabelError
        {
            get
            {
                return _confirmationRequiredLabelError;
            }
            set
            {
                if (_confirmationRequiredLabelError == value)
                {
                    return;
                }
                _confirmationRequiredLabelError = value;
                OnPropertyChanged(nameof(ConfirmationRequiredLabelError));
            }
        }

        /// <summary>
        /// Gets whether the customer has declined this agreement.
        /// </summary>
        /// <remarks>
        /// Used by the UI to determine whether to display an agreement history item's state as declined (red) or not.
        /// </remarks>
        public bool Declined => AgreementState == "Declined";

        /// <summary>
        /// Gets whether the customer's agreement has expired.
        /// </summary>
        public bool Expired => AgreementState == "Expired";

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> for the given property.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copies the handler to a local first, so a subscriber removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
