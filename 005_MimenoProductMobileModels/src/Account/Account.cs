/*
 * Holds one account as a bindable model, combining fields from several sources (overview, user,
 * cash card and reimbursement data) on a single object. Each property setter ignores a value equal
 * to the stored one and otherwise raises PropertyChanged, so bound views refresh only on real
 * changes. The raw Type string is mapped to the AccountType enum, and AccountType together with
 * DisplayName produces AccountName. Because these derived properties have no setters of their own,
 * the Type, Name and PlanDescription setters also raise notifications for them. RemainingBalance,
 * IsOverDrafted and IsSelected are plain stored values; nothing in this class derives them, so
 * callers must set them.
 */
using Mimeno.Product.Mobile.Models.Account;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Mimeno.Product.Mobile.Models.Account
{
    public class Account : IAccount, INotifyPropertyChanged
    {
        // For AccountOverviewService
        private string _accountId;
        private string _type;
        private double _balance;
        private double _availableToSpend;
        private string _balanceCurrency;
        private bool _isClosed;
        private long _planYear;
        private object _eligibleExpenseTypes;

        // For UserService
        private string _planDescription;
        private bool _removeBasedOnPlanOrder;
        private string _name;

        // For CashCard
        private string _url;

        // For Reimbursements
        private double _reimbursementOrPaidAmount;
        private double _reimbursementOrPaidTotal;

        // Computed Values
        private double _remainingBalance;
        private bool _isOverDrafted;
        private bool _isSelected;

        /// <summary>
        /// The field target puts NonSerialized on the event's compiler-generated backing field, so
        /// serializing an Account does not try to serialize the subscribers attached to it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #region For AccountOverviewService
        public string AccountId
        {
            get => _accountId;
            set
            {
                // The comparison is ordinal and case-sensitive, and two nulls count as equal, so
                // assigning null over null raises nothing.
                if (string.Equals(_accountId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _accountId = value;
                OnPropertyChanged(nameof(AccountId));
            }
        }

        public string Type
        {
            get => _type;
            set
            {
                if (string.Equals(_type, value, StringComparison.Ordinal))
                {
                    return;
                }
                _type = value;
                // AccountType is computed from Type, and AccountName is computed from AccountType,
                // so both must be re-announced when Type changes.
                OnPropertyChanged(nameof(AccountType));
                OnPropertyChanged(nameof(AccountName));
                OnPropertyChanged(nameof(Type));
            }
        }

        public double Balance
        {
            get => _balance;
            set
            {
                // Doubles are compared exactly; NaN never equals itself, so assigning NaN raises
                // the event on every set.
                if (_balance == value)
                {
                    return;
                }
                _balance = value;
                OnPropertyChanged(nameof(Balance));
            }
        }

        public double AvailableToSpend
        {
            get => _availableToSpend;
            set
            {
                if (_availableToSpend == value)
                {
                    return;
                }
                _availableToSpend = value;
                OnPropertyChanged(nameof(AvailableToSpend));
            }
        }

        public string BalanceCurrency
        {
            get => _balanceCurrency;
            set
            {
                if (string.Equals(_balanceCurrency, value, StringComparison.Ordinal))
                {
                    return;
                }
                _balanceCurrency = value;
                OnPropertyChanged(nameof(BalanceCurrency));
            }
        }

        public bool IsClosed
        {
            get => _isClosed;
            set
            {
                if (_isClosed == value)
                {
                    return;
                }
                _isClosed = value;
                OnPropertyChanged(nameof(IsClosed));
            }
        }

        public long PlanYear
        {
            get => _planYear;
            set
            {
                if (_planYear == value)
                {
                    return;
                }
                _planYear = value;
                OnPropertyChanged(nameof(PlanYear));
            }
        }

        public object EligibleExpenseTypes
        {
            get => _eligibleExpenseTypes;
            set
            {
                // object.Equals falls back to reference equality for types that do not override
                // Equals, so assigning a new instance with the same contents still counts as a
                // change.
                if (object.Equals(_eligibleExpenseTypes, value))
                {
                    return;
                }
                _eligibleExpenseTypes = value;
                OnPropertyChanged(nameof(EligibleExpenseTypes));
            }
        }
        #endregion

        #region For UserService
        public string PlanDescription
        {
            get => _planDescription;
            set
            {
                if (string.Equals(_planDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _planDescription = value;
                // DisplayName falls back to PlanDescription, the default branch of AccountType
                // reads DisplayName, and AccountName reads both, so all three can change with the
                // plan description.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(AccountType));
                OnPropertyChanged(nameof(AccountName));
                OnPropertyChanged(nameof(PlanDescription));
            }
        }

        public bool RemoveBasedOnPlanOrder
        {
            get => _removeBasedOnPlanOrder;
            set
            {
                if (_removeBasedOnPlanOrder == value)
                {
                    return;
                }
                _removeBasedOnPlanOrder = value;
                OnPropertyChanged(nameof(RemoveBasedOnPlanOrder));
            }
        }

        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                {
                    return;
                }
                _name = value;
                // Name takes precedence over PlanDescription in DisplayName, so the same derived
                // properties are re-announced here.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(AccountType));
                OnPropertyChanged(nameof(AccountName));
                OnPropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// A null, empty or whitespace-only Name gives way to PlanDescription; for example, Name "
        /// " with PlanDescription "Dental" yields "Dental".
        /// </summary>
        public string DisplayName => string.IsNullOrWhiteSpace(Name) ? PlanDescription : Name;

        #endregion

        #region For CashCard
        public string Url
        {
            get => _url;
            set
            {
                if (string.Equals(_url, value, StringComparison.Ordinal))
                {
                    return;
                }
                _url = value;
                OnPropertyChanged(nameof(Url));
            }
        }
        #endregion

        #region For Reimbursements

        public double ReimbursementOrPaidAmount
        {
            get => _reimbursementOrPaidAmount;
            set
            {
                if (_reimbursementOrPaidAmount == value)
                {
                    return;
                }
                _reimbursementOrPaidAmount = value;
                OnPropertyChanged(nameof(ReimbursementOrPaidAmount));
            }
        }
        public double ReimbursementOrPaidTotal
        {
            get => _reimbursementOrPaidTotal;
            set
            {
                if (_reimbursementOrPaidTotal == value)
                {
                    return;
                }
                _reimbursementOrPaidTotal = value;
                OnPropertyChanged(nameof(ReimbursementOrPaidTotal));
            }
        }

        #endregion
        /// <summary>
        /// This value is stored as given and is not recalculated from Balance or AvailableToSpend.
        /// </summary>
        public double RemainingBalance
        {
            get => _remainingBalance;
            set
            {
                if (_remainingBalance == value)
                {
                    return;
                }
                _remainingBalance = value;
                OnPropertyChanged(nameof(RemainingBalance));
            }
        }
        public bool IsOverDrafted
        {
            get => _isOverDrafted;
            set
            {
                if (_isOverDrafted == value)
                {
                    return;
                }
                _isOverDrafted = value;
                OnPropertyChanged(nameof(IsOverDrafted));
            }
        }
        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }
                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public AccountType AccountType
        {
            get
            {
                // Matching is exact and case-sensitive, and a null Type goes to the default
                // branch. Several strings share one result: "Investment" and "Investments" give
                // Investment, "ArcherMSA" and "MSA" give MSA, "HCRA" and "FSA" give FSA, and
                // "LPFSA" and "LPHCRA" give LPFSA.
                switch (Type)
                {
                    case "HSA":
                        return AccountType.HSA;
                    case "Investment":
                    case "Investments":
                        return AccountType.Investment;
                    case "ArcherMSA":
                        return AccountType.MSA;
                    case "Accelerated Contribution":
                        return AccountType.BalanceBooster;
                    case "CashCard":
                        return AccountType.CashCard;
                    case "MSA":
                        return AccountType.MSA;
                    case "HCRA":
                        return AccountType.FSA;
                    case "FSA":
                        return AccountType.FSA;
                    case "LPFSA":
                        return AccountType.LPFSA;
                    case "LPHCRA":
                        return AccountType.LPFSA;
                    case "DCRA":
                        return AccountType.DCRA;
                    case "HRA":
                        return AccountType.HRA;
                    case "CREA":
                        return AccountType.CREA;
                    case "VEBA":
                        return AccountType.VEBA;
                    case "Wealthview":
                        return AccountType.Wealthview;
                    case "V5":
                        return AccountType.V5;
                    case "V5Commuter":
                        return AccountType.V5Commuter;
                    case "V5Esp":
                        return AccountType.V5Esp;
                    default:
                        // When no Type string matches, one exact DisplayName still maps to
                        // Wealthview; every other value becomes Unknown.
                        if (DisplayName == "TRI-AD 401(k) Balance") return AccountType.Wealthview;
                        return AccountType.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the account name for display in the customer app.
        /// </summary>
        public string AccountName
        {
            get
            {
                // HSA, CashCard, Investment and MSA get fixed labels. FSA, HRA, DCRA and LPFSA get
                // their display name with any leading date/time reduced to a year. Every other
                // type, including Unknown, returns DisplayName unchanged.
                switch (this.AccountType)
                {
                    case AccountType.HSA:
                        return "Health Savings Account";
                    case AccountType.CashCard:
                        return "CashCard";
                    case AccountType.Investment:
                        return "Investment Account";
                    case AccountType.MSA:
                        return "Medical Savings Account";
                    case AccountType.FSA:
                    case AccountType.HRA:
                    case AccountType.DCRA:
                    case AccountType.LPFSA:
                        return this.GetTrimmedAccountName(this.DisplayName);
                    default:
                        return this.DisplayName;
                }
            }
        }

        public bool IsReimbursementAccount()
        {
            // The pattern requires the whole id to be one or more digits, then "_RA", then one or
            // more digits, so "123_RA4" matches while "123_RA" and "x123_RA4" do not. A new Regex
            // is built on every call.
            Regex regex = new Regex("^\\d+_RA\\d+$");
            // Regex.Match throws ArgumentNullException for null input, so AccountId must be set
            // before this is called.
            Match match = regex.Match(this.AccountId);
            return match.Success;
        }

        /// <summary>
        /// Splits a name that begins with a date and time ending in AM or PM, and replaces that
        /// prefix with the year alone. For "1/1/2020 12:00:00 AM Health FSA" under a culture that
        /// reads month/day, the prefix is "1/1/2020 12:00:00 AM ", the rest is "Health FSA", and
        /// the result is "2020 Health FSA". A name with no AM/PM marker is returned as is.
        /// </summary>
        private string GetTrimmedAccountName(string name)
        {
            if (name == null)
            {
                return name;
            }
            try
            {
                // " AM " is searched first, so if a name contains both markers, the AM one wins
                // even when the PM one comes earlier.
                int index = name.IndexOf(" AM ");
                if (index == -1)
                {
                    index = name.IndexOf(" PM ");
                }
                if (index == -1)
                {
                    return name;
                }

                // index + 4 keeps the whole four-character marker, including its trailing space,
                // in the date part; DateTime.Parse uses the current culture, so the same text can
                // give different years or fail depending on it.
                var date = name.Substring(0, index + 4);
                var first = name.Substring(index + 4).Trim();
                var parsedDate = DateTime.Parse(date);
                return string.Format("{0} {1}", parsedDate.Year, first);

            }
            catch (Exception ex) when (ex is ArgumentOutOfRangeException || ex is ArgumentNullException || ex is FormatException)
            {
                // A prefix that cannot be parsed as a date falls back to the untouched name;
                // exception types other than the three listed still propagate.
                return name;
            }

        }

        /// <summary>
        /// The setters pass explicit names, since CallerMemberName would supply the calling
        /// setter's property name and could not announce derived properties. Copying the handler to
        /// a local first keeps an unsubscribe between the null check and the call from causing a
        /// null invocation.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
