/*
 * Stores one external bank account as change-notifying properties, where each setter compares
 * against the stored value and raises PropertyChanged only on a real change. MaskedAccount is
 * computed rather than stored: it picks the savings or the regular masked number based on
 * AchAccountType, so the three setters that feed it also announce MaskedAccount. Properties marked
 * JsonIgnore are skipped when Newtonsoft.Json serializes or populates the object. String fields
 * start empty, so reads return an empty string rather than null until null is assigned.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Mimeno.Product.Mobile.Models.Enums;

namespace Mimeno.Product.Mobile.Models.Profile.ExternalAccounts
{
   public class ExternalAccount : INotifyPropertyChanged
   {
      string _paymentAuthorizationId = string.Empty;
      string _memberId = string.Empty;
      string _name = string.Empty;
      string _accountNumber = string.Empty;
      string _institution = string.Empty;
      string _achRoutingNumber = string.Empty;
      string _achAccountNumber = string.Empty;
      string _achAccountType = string.Empty;
      string _institutionName = string.Empty;
      AccountPurposeFlags _accountPurpose;
      bool _isDefault;
      string _maskedAccountNumber = string.Empty;
      ExternalAccountState _state;
      bool _canBeUsedForReimbursements;
      string _maskedSavingsAccountNumber = string.Empty;

      /// <summary>
      /// Applies NonSerialized to the delegate field behind the event, so serializers that honour
      /// that attribute don't try to store subscribers along with the account.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      public string PaymentAuthorizationId
      {
         get { return _paymentAuthorizationId; }
         set
         {
            // string.Equals here is ordinal and case-sensitive, so a change in letter case alone
            // counts as a change and raises the event. The same guard repeats in every string
            // setter below.
            if (string.Equals(_paymentAuthorizationId, value) == true)
               return;

            _paymentAuthorizationId = value;
            this.OnPropertyChanged(nameof(PaymentAuthorizationId));
         }
      }
      public string MemberId
      {
         get { return _memberId; }
         set
         {
            if (string.Equals(_memberId, value) == true)
               return;

            _memberId = value;
            this.OnPropertyChanged(nameof(MemberId));
         }
      }
      public string Name
      {
         get { return _name; }
         set
         {
            if (string.Equals(_name, value) == true)
               return;

            _name = value;
            this.OnPropertyChanged(nameof(Name));
         }
      }
      public string AccountNumber
      {
         get { return _accountNumber; }
         set
         {
            if (string.Equals(_accountNumber, value) == true)
               return;

            _accountNumber = value;
            this.OnPropertyChanged(nameof(AccountNumber));
         }
      }
      public string Institution
      {
         get { return _institution; }
         set
         {
            if (string.Equals(_institution, value) == true)
               return;

            _institution = value;
            this.OnPropertyChanged(nameof(Institution));
         }
      }
      public string AchRoutingNumber
      {
         get { return _achRoutingNumber; }
         set
         {
            if (string.Equals(_achRoutingNumber, value) == true)
               return;

            _achRoutingNumber = value;
            this.OnPropertyChanged(nameof(AchRoutingNumber));
         }
      }
      public string AchAccountNumber
      {
         get { return _achAccountNumber; }
         set
         {
            if (string.Equals(_achAccountNumber, value) == true)
               return;

            _achAccountNumber = value;
            this.OnPropertyChanged(nameof(AchAccountNumber));
         }
      }
      public string AchAccountType
      {
         get { return _achAccountType; }
         set
         {
            if (string.Equals(_achAccountType, value) == true)
               return;

            _achAccountType = value;
            // Raised before AchAccountType because MaskedAccount reads this value. For example,
            // switching from any other value to "Savings" makes MaskedAccount switch from
            // MaskedAccountNumber to MaskedSavingsAccountNumber, and bound views must re-read it.
            this.OnPropertyChanged(nameof(MaskedAccount));
            this.OnPropertyChanged(nameof(AchAccountType));
         }
      }
      public string InstitutionName
      {
         get { return _institutionName; }
         set
         {
            if (string.Equals(_institutionName, value) == true)
               return;

            _institutionName = value;
            this.OnPropertyChanged(nameof(InstitutionName));
         }
      }
      public AccountPurposeFlags AccountPurpose
      {
         get { return _accountPurpose; }
         set
         {
            // Value equality guard, as in the bool and enum setters: an unchanged assignment
            // raises nothing.
            if (_accountPurpose == value)
               return;

            _accountPurpose = value;
            this.OnPropertyChanged(nameof(AccountPurpose));
         }
      }
      /// <summary>
      /// The property name starts with a lowercase letter, and nameof keeps the raised name exactly
      /// "isDefault", so bindings must use that spelling.
      /// </summary>
      public bool isDefault
      {
         get { return _isDefault; }
         set
         {
            if (_isDefault == value)
               return;

            _isDefault = value;
            this.OnPropertyChanged(nameof(isDefault));
         }
      }
      public string MaskedAccountNumber
      {
         get { return _maskedAccountNumber; }
         set
         {
            if (string.Equals(_maskedAccountNumber, value) == true)
               return;

            _maskedAccountNumber = value;
            // MaskedAccount returns this value whenever AchAccountType is not "Savings", so
            // MaskedAccount is announced here too. On the savings path, listeners just re-read an
            // unchanged result.
            this.OnPropertyChanged(nameof(MaskedAccount));
            this.OnPropertyChanged(nameof(MaskedAccountNumber));
         }
      }
      public ExternalAccountState State
      {
         get { return _state; }
         set
         {
            if (_state == value)
               return;

            _state = value;
            this.OnPropertyChanged(nameof(State));
         }
      }
      public bool CanBeUsedForReimbursements
      {
         get { return _canBeUsedForReimbursements; }
         set
         {
            if (_canBeUsedForReimbursements == value)
               return;

            _canBeUsedForReimbursements = value;
            this.OnPropertyChanged(nameof(CanBeUsedForReimbursements));
         }
      }
      public string MaskedSavingsAccountNumber
      {
         get { return _maskedSavingsAccountNumber; }
         set
         {
            if (string.Equals(_maskedSavingsAccountNumber, value) == true)
               return;

            _maskedSavingsAccountNumber = value;
            // MaskedAccount reflects this value only when AchAccountType is exactly "Savings".
            this.OnPropertyChanged(nameof(MaskedAccount));
            this.OnPropertyChanged(nameof(MaskedSavingsAccountNumber));
         }
      }

      /// <summary>
      /// Computed on each read with no backing field, so it raises no event itself and relies on
      /// the three setters above to notify. The match is exact and case-sensitive: "savings", or an
      /// empty or null AchAccountType, falls through to MaskedAccountNumber.
      /// </summary>
      public string MaskedAccount => AchAccountType == "Savings" ? MaskedSavingsAccountNumber : MaskedAccountNumber;
      bool _selectedVisible;
      /// <summary>
      /// Uses the same equal-value guard, so setting true repeatedly raises PropertyChanged only
      /// once.
      /// </summary>
      public bool SelectedVisible
      {
         get { return _selectedVisible; }
         set
         {
            if (_selectedVisible == value) return;
            _selectedVisible = value;
            OnPropertyChanged(nameof(SelectedVisible));
         }
      }

      bool _isPaperCheckAccount;

      public bool IsPaperCheckAccount
      {
         get { return _isPaperCheckAccount; }
         set
         {
            if (_isPaperCheckAccount == value) return;
            _isPaperCheckAccount = value;
            OnPropertyChanged(nameof(IsPaperCheckAccount));
         }
      }

      ExternalAccountType _accountType;
      /// <summary>
      /// JsonIgnore keeps AccountType out of JSON read or written through Newtonsoft.Json, so after
      /// deserialization it holds the enum's default value until code sets it.
      /// </summary>
      [JsonIgnore]
      public ExternalAccountType AccountType
      {
         get { return _accountType; }
         set
         {
            if (_accountType == value) return;
            _accountType = value;
            OnPropertyChanged(nameof(AccountType));
         }
      }


      string _verifyAchRoutingNumber = string.Empty;
      /// <summary>
      /// Never written to or filled from JSON, so it stays empty on a deserialized account unless
      /// it is set directly. Nothing in this class compares it with AchRoutingNumber.
      /// </summary>
      [JsonIgnore]
      public string VerifyAchRoutingNumber
      {
         get { return _verifyAchRoutingNumber; }
         set
         {
            if (string.Equals(_verifyAchRoutingNumber, value) == true)
               return;

            _verifyAchRoutingNumber = value;
            this.OnPropertyChanged(nameof(VerifyAchRoutingNumber));
         }
      }

      string _verifyAchAccountNumber = string.Empty;
      /// <summary>
      /// Treated the same way as VerifyAchRoutingNumber: excluded from JSON and starting empty.
      /// </summary>
      [JsonIgnore]
      public string VerifyAchAccountNumber
      {
         get { return _verifyAchAccountNumber; }
         set
         {
            if (string.Equals(_verifyAchAccountNumber, value) == true)
               return;

            _verifyAchAccountNumber = value;
            this.OnPropertyChanged(nameof(VerifyAchAccountNumber));
         }
      }

      /// <summary>
      /// The null-conditional call reads the event once, so with no subscribers nothing happens,
      /// and an unsubscribe on another thread can't null it between the check and the invoke.
      /// </summary>
      protected void OnPropertyChanged(string propertyName)
      {
         PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }
   }
}
