/*
 * Carries one payment or check record for display and editing: payee and address text, amount and
 * currency, dates with separately stored short-date strings, status and denial details, account
 * and card data, time-window flags, and linked documents and claims. Every setter compares the
 * incoming value with its backing field, returns early when they are equal, and otherwise stores
 * the value and raises PropertyChanged through the private name overload, which forwards to the
 * protected overload. The constructor fills the three lists and NewClaim, so a new item exposes
 * empty collections and an ExpenseDetail instead of nulls until a caller assigns something else.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Expense;

namespace Mimeno.Product.Mobile.Models.Transaction
{
    public class PaymentItem : INotifyPropertyChanged
    {

        /// <summary>
        /// Only the three lists and NewClaim are set here; every string property starts as null,
        /// the DateTime properties as DateTime.MinValue, Amount as zero, and the two enum-typed
        /// properties as their default numeric zero.
        /// </summary>
        public PaymentItem()
        {
            // These assignments go through the public setters and so try to raise PropertyChanged,
            // but no handler can be attached while the constructor runs, so nothing is notified.
            LinkedDocuments = new List<LibraryItem>();
            LinkedClaims = new List<string>();
            ActualClaims = new List<string>();
            NewClaim = new ExpenseDetail();
        }

        /// <summary>
        /// The unique PaymentId a payment or check item.
        /// </summary>
        public string PaymentId {
            get { return _paymentId; }
            set
            {
                // Ordinal comparison is exact and case-sensitive: changing "p1" to "P1" stores the
                // value and notifies, null to null returns early, and null to an empty string
                // counts as a change. The same rule holds for every string property below.
                if (string.Equals(_paymentId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paymentId = value;
                OnPropertyChanged(nameof(PaymentId));
            }
        }

        /// <summary>
        /// The monetary amount of the transaction we made.
        /// </summary>
        public decimal Amount {
            get { return _amount; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so setting 10.00m while
                // 10.0m is held returns early, raises nothing and keeps the stored 10.0m with its
                // original scale.
                if (decimal.Equals(_amount, value))
                {
                    return;
                }
                _amount = value;
                OnPropertyChanged(nameof(Amount));
            }
        }

        /// <summary>
        /// The currency code we used when we made the payment.
        /// </summary>
        public string AmountCurrency {
            // The currency code is held apart from Amount, so changing one raises only its own
            // event, and nothing here checks that the two belong together.
            get { return _amountCurrency; }
            set
            {
                if (string.Equals(_amountCurrency, value, StringComparison.Ordinal))
                {
                    return;
                }
                _amountCurrency = value;
                OnPropertyChanged(nameof(AmountCurrency));
            }
        }

        /// <summary>
        /// The date we made the payment.
        /// </summary>
        public DateTime PaymentDate {
            get { return _paymentDate; }
            set
            {
                // DateTime.Equals compares ticks only and ignores Kind, so assigning the same
                // instant marked Utc over one marked Local returns early and the stored Kind stays
                // as it was.
                if (DateTime.Equals(_paymentDate, value))
                {
                    return;
                }
                _paymentDate = value;
                OnPropertyChanged(nameof(PaymentDate));
            }
        }

        /// <summary>
        /// The short date string version of the date we made the payment.
        /// </summary>
        public string PaymentDateShort {
            get { return _paymentDateShort; }
            set
            {
                // This text is stored independently of PaymentDate, and setting PaymentDate does
                // not refresh it, so a caller that changes the date must also set this value for
                // the two to agree.
                if (string.Equals(_paymentDateShort, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paymentDateShort = value;
                OnPropertyChanged(nameof(PaymentDateShort));
            }
        }

        /// <summary>
        /// The current status of the payment or check.
        /// </summary>
        public string Status {
            get { return _status; }
            set
            {
                if (string.Equals(_status, value, StringComparison.Ordinal))
                {
                    return;
                }
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// The detailed description indicating what the payment or check was for.
        /// </summary>
        public string Description {
            get { return _description; }
            set
            {
                if (string.Equals(_description, value, StringComparison.Ordinal))
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// The account we used to fund the payment.
        /// </summary>
        public string Account {
            get { return _account; }
            set
            {
                if (string.Equals(_account, value, StringComparison.Ordinal))
                {
                    return;
                }
                _account = value;
                OnPropertyChanged(nameof(Account));
            }
        }

        /// <summary>
        /// The payee name we used when making the payment.
        /// </summary>
        public string PayeeName {
            get { return _payeeName; }
            set
            {
                if (string.Equals(_payeeName, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeName = value;
                OnPropertyChanged(nameof(PayeeName));
            }
        }

        /// <summary>
        /// The payee street line one address we used to make the payment.
        /// </summary>
        public string PayeeStreet1 {
            get { return _payeeStreet1; }
            set
            {
                // Address parts are separate strings, and changing the street raises only
                // PayeeStreet1, so a view showing a composed address must listen for each part.
                if (string.Equals(_payeeStreet1, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeStreet1 = value;
                OnPropertyChanged(nameof(PayeeStreet1));
            }
        }

        /// <summary>
        /// The payee street line two address we used to make the payment.
        /// </summary>
        public string PayeeStreet2 {
            get { return _payeeStreet2; }
            set
            {
                if (string.Equals(_payeeStreet2, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeStreet2 = value;
                OnPropertyChanged(nameof(PayeeStreet2));
            }
        }

        /// <summary>
        /// The payee city we used to make the payment.
        /// </summary>
        public string PayeeCity {
            get { return _payeeCity; }
            set
            {
                if (string.Equals(_payeeCity, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeCity = value;
                OnPropertyChanged(nameof(PayeeCity));
            }
        }

        /// <summary>
        /// The payee state we used to make the payment.
        /// </summary>
        public string PayeeState {
            get { return _payeeState; }
            set
            {
                if (string.Equals(_payeeState, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeState = value;
                OnPropertyChanged(nameof(PayeeState));
            }
        }

        /// <summary>
        /// The payee zip code we used to make the payment. 
        /// </summary>
        public string PayeeZip {
            get { return _payeeZip; }
            set
            {
                if (string.Equals(_payeeZip, value, StringComparison.Ordinal))
                {
                    return;
                }
                _payeeZip = value;
                OnPropertyChanged(nameof(PayeeZip));
            }
        }

        /// <summary>
        /// The payment type for the transaction.
        /// </summary>
        public PaymentItemType Type {
            get { return _type; }
            set
            {
                // Enum values compare by their underlying number, so assigning the current member
                // again raises nothing.
                if (_type == value)
                {
                    return;
                }
                _type = value;
                OnPropertyChanged(nameof(Type));
            }
        }

        /// <summary>
        /// Whether we already linked the payment to a document.
        /// </summary>
        public bool LinkedToDocument {
            get { return _linkedToDocument; }
            set
            {
                // Only this flag is stored; it is not derived from the contents of
                // LinkedDocuments, so a caller that adds items there must set it separately.
                if (_linkedToDocument == value)
                {
                    return;
                }
                _linkedToDocument = value;
                OnPropertyChanged(nameof(LinkedToDocument));
            }
        }

        /// <summary>
        /// Whether the payment or check has been linked to a claim.
        /// </summary>
        public bool LinkedToClaim {
            get { return _linkedToClaim; }
            set
            {
                // This flag is likewise independent of LinkedClaims and ActualClaims, and nothing
                // in this class keeps them consistent.
                if (_linkedToClaim == value)
                {
                    return;
                }
                _linkedToClaim = value;
                OnPropertyChanged(nameof(LinkedToClaim));
            }
        }

        /// <summary>
        /// What category we made the payment or check for.
        /// </summary>
        public PaymentAccountType AccountType {
            get { return _accountType; }
            set
            {
                if (_accountType == value)
                {
                    return;
                }
                _accountType = value;
                OnPropertyChanged(nameof(AccountType));
            }
        }

        /// <summary>
        /// What type of payment we made.
        /// </summary>
        public string PaymentType {
            get { return _paymentType; }
            set
            {
                // PaymentType is free text, separate from the Type and AccountType enum
                // properties, and none of the three setters updates the others.
                if (string.Equals(_paymentType, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paymentType = value;
                OnPropertyChanged(nameof(PaymentType));
            }
        }

        /// <summary>
        /// The card holder for the payment.
        /// </summary>
        public string CardHolder {
            get { return _cardHolder; }
            set
            {
                if (string.Equals(_cardHolder, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cardHolder = value;
                OnPropertyChanged(nameof(CardHolder));
            }
        }

        /// <summary>
        /// The card settlement date.
        /// </summary>
        public string CardSettlementDate {
            get { return _cardSettlementDate; }
            set
            {
                // The settlement date is kept as text, so it gets ordinal string comparison rather
                // than date comparison, and two different spellings of the same day count as a
                // change.
                if (string.Equals(_cardSettlementDate, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cardSettlementDate = value;
                OnPropertyChanged(nameof(CardSettlementDate));
            }
        }

        public List<string> LinkedClaims {
            get { return _linkedClaims; }
            set
            {
                // The static object.Equals sees only reference identity here, since List does not
                // override Equals. Assigning the same instance returns early, and assigning a new
                // list with identical contents raises an event. Adding or removing items in place
                // raises nothing, because the setter is never called.
                if (Equals(LinkedClaims, value))
                {
                    return;
                }
                // Null is accepted and replaces the empty list from the constructor, so code
                // reading this property cannot assume a non-null list.
                _linkedClaims = value;
                OnPropertyChanged(nameof(LinkedClaims));
            }
        }

        public List<string> ActualClaims {
            get { return _actualClaims; }
            set
            {
                // This uses the same reference check as LinkedClaims, so to notify listeners after
                // changing claims, assign a different list instance.
                if (Equals(ActualClaims, value))
                {
                    return;
                }
                _actualClaims = value;
                OnPropertyChanged(nameof(ActualClaims));
            }
        }

        public List<LibraryItem> LinkedDocuments {
            get { return _linkedDocuments; }
            set
            {
                // This uses the same reference check; changes made inside the LibraryItem objects
                // in the list are not reported by this class.
                if (Equals(LinkedDocuments, value))
                {
                    return;
                }
                _linkedDocuments = value;
                OnPropertyChanged(nameof(LinkedDocuments));
            }
        }

        public bool IsCheckCashed {
            get { return _isCheckCashed; }
            set
            {
                // IsCheckCashed is not tied to DateCashed, so setting it to true leaves DateCashed
                // as it was, which is DateTime.MinValue if it was never assigned.
                if (_isCheckCashed == value)
                {
                    return;
                }
                _isCheckCashed = value;
                OnPropertyChanged(nameof(IsCheckCashed));
            }
        }

        public DateTime DateCashed {
            get { return _dateCashed; }
            set
            {
                // DateCashed and Effective start as DateTime.MinValue and keep that value until a
                // caller assigns them, so readers see MinValue for a date that was never set.
                if (DateTime.Equals(_dateCashed, value))
                {
                    return;
                }
                _dateCashed = value;
                OnPropertyChanged(nameof(DateCashed));
            }
        }

        public DateTime Effective {
            get { return _effective; }
            set
            {
                if (DateTime.Equals(_effective, value))
                {
                    return;
                }
                _effective = value;
                OnPropertyChanged(nameof(Effective));
            }
        }

        public string CashedShort {
            get { return _cashedShort; }
            set
            {
                // Like PaymentDateShort, CashedShort and EffectiveShort are plain stored text and
                // do not follow DateCashed or Effective.
                if (string.Equals(_cashedShort, value, StringComparison.Ordinal))
                {
                    return;
                }
                _cashedShort = value;
                OnPropertyChanged(nameof(CashedShort));
            }
        }

        public string EffectiveShort {
            get { return _effectiveShort; }
            set
            {
                if (string.Equals(_effectiveShort, value, StringComparison.Ordinal))
                {
                    return;
                }
                _effectiveShort = value;
                OnPropertyChanged(nameof(EffectiveShort));
            }
        }

        public string ScheduledItemId {
            get { return _scheduledItemId; }
            set
            {
                if (string.Equals(_scheduledItemId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _scheduledItemId = value;
                OnPropertyChanged(nameof(ScheduledItemId));
            }
        }

        public bool PaidInLast30Days {
            get { return _paidInLast30Days; }
            set
            {
                // The three period flags are stored, not computed from PaymentDate, and no setter
                // keeps them consistent with each other. For example, PaidInLast30Days can be true
                // while PaidInLast90Days is false unless the caller sets both.
                if (_paidInLast30Days == value)
                {
                    return;
                }
                _paidInLast30Days = value;
                OnPropertyChanged(nameof(PaidInLast30Days));
            }
        }

        public bool PaidInLast90Days {
            get { return _paidInLast90Days; }
            set
            {
                if (_paidInLast90Days == value)
                {
                    return;
                }
                _paidInLast90Days = value;
                OnPropertyChanged(nameof(PaidInLast90Days));
            }
        }

        public bool PaidInLast6Months {
            get { return _paidInLast6Months; }
            set
            {
                if (_paidInLast6Months == value)
                {
                    return;
                }
                _paidInLast6Months = value;
                OnPropertyChanged(nameof(PaidInLast6Months));
            }
        }

        public ExpenseDetail NewClaim {
            get { return _newClaim; }
            set
            {
                // object.Equals returns true for the same reference and false when exactly one
                // side is null; otherwise it calls ExpenseDetail's Equals. Whether an
                // equal-looking new claim raises an event therefore depends on how ExpenseDetail
                // defines equality.
                if (Equals(_newClaim, value))
                {
                    return;
                }
                _newClaim = value;
                OnPropertyChanged(nameof(NewClaim));
            }
        }

        public bool IsReimbursement {
            get { return _isReimbursement; }
            set
            {
                // IsReimbursement and ReimbursementAccountId are independent fields, so setting
                // one neither clears nor requires the other.
                if (_isReimbursement == value)
                {
                    return;
                }
                _isReimbursement = value;
                OnPropertyChanged(nameof(IsReimbursement));
            }
        }

        public string PaymentAuthorizationId {
            get { return _paymentAuthorizationId; }
            set
            {
                if (string.Equals(_paymentAuthorizationId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _paymentAuthorizationId = value;
                OnPropertyChanged(nameof(PaymentAuthorizationId));
            }
        }

        public string ReimbursementAccountId {
            get { return _reimbursementAccountId; }
            set
            {
                if (string.Equals(_reimbursementAccountId, value, StringComparison.Ordinal))
                {
                    return;
                }
                _reimbursementAccountId = value;
                OnPropertyChanged(nameof(ReimbursementAccountId));
            }
        }

        public string NewLinkedDocumentation {
            get { return _newLinkedDocumentation; }
            set
            {
                // This value is stored as a single string beside the LinkedDocuments list, and
                // setting it adds nothing to that list.
                if (string.Equals(_newLinkedDocumentation, value, StringComparison.Ordinal))
                {
                    return;
                }
                _newLinkedDocumentation = value;
                OnPropertyChanged(nameof(NewLinkedDocumentation));
            }
        }

        public string DenialCode {
            get { return _denialCode; }
            set
            {
                // DenialCode and DenialDescription are stored separately, so a code can change
                // without its description, and each raises its own event.
                if (string.Equals(_denialCode, value, StringComparison.Ordinal))
                {
                    return;
                }
                _denialCode = value;
                OnPropertyChanged(nameof(DenialCode));
            }
        }

        public string DenialDescription {
            get { return _denialDescription; }
            set
            {
                if (string.Equals(_denialDescription, value, StringComparison.Ordinal))
                {
                    return;
                }
                _denialDescription = value;
                OnPropertyChanged(nameof(DenialDescription));
            }
        }

        public string CurrentPaymentStatus {
            get { return _currentPaymentStatus; }
            set
            {
                // CurrentPaymentStatus is a separate field from Status, and neither setter updates
                // the other.
                if (string.Equals(_currentPaymentStatus, value, StringComparison.Ordinal))
                {
                    return;
                }
                _currentPaymentStatus = value;
                OnPropertyChanged(nameof(CurrentPaymentStatus));
            }
        }

        public bool IsRADebitCardPayment {
            get { return _isRADebitCardPayment; }
            set
            {
                // IsRADebitCardPayment and IsExcludingUnauthorizedClaims are plain stored flags
                // with no effect on any other member of this class.
                if (_isRADebitCardPayment == value)
                {
                    return;
                }
                _isRADebitCardPayment = value;
                OnPropertyChanged(nameof(IsRADebitCardPayment));
            }
        }

        public bool IsExcludingUnauthorizedClaims {
            get { return _isExcludingUnauthorizedClaims; }
            set
            {
                if (_isExcludingUnauthorizedClaims == value)
                {
                    return;
                }
                _isExcludingUnauthorizedClaims = value;
                OnPropertyChanged(nameof(IsExcludingUnauthorizedClaims));
            }
        }

        /// <summary>
        /// Determines whether the checkbox to select a payment is visible.
        /// </summary>
        public bool SelectedVisible {
            get { return _selectedVisible; }
            set
            {
                // Like every setter, this raises PropertyChanged synchronously on the calling
                // thread, so handlers that touch the UI run on whichever thread assigns the value.
                if (_selectedVisible == value)
                {
                    return;
                }
                _selectedVisible = value;
                OnPropertyChanged(nameof(SelectedVisible));
            }
        }

        /// <summary>
        /// The properties above are the only code that reads and writes these fields, and a direct
        /// write to a field would skip change notification.
        /// </summary>
        private string _paymentId;
        private decimal _amount;
        private string _amountCurrency;
        private DateTime _paymentDate;
        private string _paymentDateShort;
        private string _status;
        private string _description;
        private string _account;
        private string _payeeName;
        private string _payeeStreet1;
        private string _payeeStreet2;
        private string _payeeCity;
        private string _payeeState;
        private string _payeeZip;
        private PaymentItemType _type;
        private bool _linkedToDocument;
        private bool _linkedToClaim;
        private PaymentAccountType _accountType;
        private string _paymentType;
        private string _cardHolder;
        private string _cardSettlementDate;
        private List<string> _linkedClaims;
        private List<string> _actualClaims;
        private List<LibraryItem> _linkedDocuments;
        private bool _isCheckCashed;
        private DateTime _dateCashed;
        private DateTime _effective;
        private string _cashedShort;
        private string _effectiveShort;
        private string _scheduledItemId;
        private bool _paidInLast30Days;
        private bool _paidInLast90Days;
        private bool _paidInLast6Months;
        private ExpenseDetail _newClaim;
        private bool _isReimbursement;
        private string _paymentAuthorizationId;
        private string _reimbursementAccountId;
        private string _newLinkedDocumentation;
        private string _denialCode;
        private string _denialDescription;
        private string _currentPaymentStatus;
        private bool _isRADebitCardPayment;
        private bool _isExcludingUnauthorizedClaims;
        private bool _selectedVisible;

        /// <summary>
        /// Handlers run in subscription order for each change. A handler that throws stops the
        /// remaining handlers, and the exception propagates out of the setter that triggered it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local before invoking it avoids a race in which the last
            // handler unsubscribes on another thread between the null test and the call.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Each call creates a new PropertyChangedEventArgs that carries only the property name;
        /// derived classes can raise events with other arguments, for example for a computed
        /// property, through the protected overload.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
