/*
 * Holds the data for adding an expense, and pairs an expense claim item with the accounts it
 * relates to, both as bindable models. ExpenseAndAccounts gets its expense and accounts once, in
 * its constructor, and works out from them whether any reimbursement account pays part of the
 * claim.
 */
using Mimeno.Product.Mobile.Models.Account;
using Models;
using Newtonsoft.Json;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Mimeno.Product.Mobile.Models.Expense
{
    /// <summary>
    /// The PropertyChanged weaver adds INotifyPropertyChanged at build time, so each property
    /// setter raises change notifications.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class AddExpenseData
    {
        public string ExpenseType { set; get; }
        public string ProviderName { set; get; }
        public string PayToName { set; get; }
        public string Street1 { set; get; }
        public string Street2 { set; get; }
        public string City { set; get; }
        public string State { set; get; }
        public string PostalCode { set; get; }
        public string DependentId { set; get; }
        public string DependentName { set; get; }
        public string Notes { set; get; }
        public string Account { set; get; }
        public DateTime ServiceStartDate { set; get; }
        public DateTime ServiceEndDate { set; get; }
        public decimal Amount { set; get; }
        public string PatientAccountNumber { set; get; }
    }

    public class ExpenseAndAccounts : INotifyPropertyChanged
    {
        public ExpenseList.ClaimItem Expense { get; }
        /// <summary>
        /// Expense and Accounts are get-only, so they are fixed at construction, while Details,
        /// Total and PatientAccountNumber can be set afterwards.
        /// </summary>
        public ExpenseAndAccounts(ExpenseList.ClaimItem expense, List<Account.Account> accounts)
        {
            Expense = expense;
            Accounts = accounts;
        }
        public ExpenseDetail Details { set; get; }
        public double Total { set; get; }
        public List<Account.Account> Accounts { get; }
        public string PatientAccountNumber { set; get; }

        /// <summary>
        /// Since &amp; binds tighter than ||, this reads as (HRA and amount &gt; 0) or (DCRA and
        /// amount &gt; 0). For example, one HRA account paying 10 gives true, and a DCRA account
        /// paying 0 alone gives false.
        /// </summary>
        public bool PayingFromRAAccount => Accounts.FindAll(x => x.AccountType == AccountType.HRA & x.ReimbursementOrPaidAmount > 0 || x.AccountType == AccountType.DCRA & x.ReimbursementOrPaidAmount > 0).Count > 0;

        /// <summary>
        /// Marks the event's backing field as not serialized, so subscribers are left out of
        /// serialized state.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
