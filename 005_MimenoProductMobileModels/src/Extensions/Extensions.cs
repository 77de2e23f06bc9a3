/*
 * Extension methods that adapt expense and account models: one builds a new ClaimItem from an
 * ExpenseDetail, and the other sets an account's AvailableToSpend by its AccountType and returns
 * that same account. Neither method keeps any state between calls.
 */
using System;
using System.Collections.Generic;
using Mimeno.Product.Mobile.Models.Account;
using Mimeno.Product.Mobile.Models.Expense;
using static Mimeno.Product.Mobile.Models.Expense.ExpenseList;

namespace Mimeno.Product.Mobile.Models.Extensions
{
    public static class Extensions
    {
        public static ClaimItem GetClaimItemFromExpenseDetail(this ExpenseDetail detail)
        {
            var claim = new ClaimItem()
            {
                AccountTypes = new List<object> (),
                Amount = detail.Amount.ToString("C"),
                CanLinkToImage =  true,
                CanLinkToPayment = true,
                ClaimAge = 0,
                ClaimDate = detail.ClaimDate.ToString("MM/dd/yyyy"),
                ClaimId = detail.ClaimId,
                ClaimStatus = "todo",
                ExpenseType = detail.ExpenseType,
                HasLinkedImages = false,
                HasLinkedPayments = false,
                IsIntegrated = false,
                OptionsVisible = false,
                PatientName = detail.Patient,
                Private = false,
                Provider = detail.ProviderName,
                RealClaimId= detail.RealClaimId,
                SelectedVisible = false,
                Source = detail.Source,
                Status = detail.Status,
                UnpaidAmount =  detail.UnpaidAmount.ToString("C")
            };

            return claim;
        }

        /// <summary>
        /// Changes the passed account in place and returns it, so calls can be chained.
        /// </summary>
        public static Models.Account.Account SetAvailableBalance(this Account.Account account, double availableToSpend)
        {
            switch (account.AccountType)
            {
                case AccountType.Unknown:
                case AccountType.MSA:
                case AccountType.LPFSA:
                case AccountType.CREA:
                case AccountType.VEBA:
                case AccountType.BalanceBooster:
                case AccountType.CashCard:
                case AccountType.Wealthview:
                case AccountType.Investment:
                case AccountType.V5:
                case AccountType.V5Commuter:
                case AccountType.V5Esp:
                case AccountType.FSA:
                case AccountType.HRA:
                case AccountType.DCRA:
                    // For each listed type except HSA, the spendable amount is just Balance and
                    // the availableToSpend argument is ignored.
                    account.AvailableToSpend = account.Balance;
                    break;
                case AccountType.HSA:
                    // Only HSA takes the caller's value, so a Balance of 500 with availableToSpend
                    // 320 gives 320.
                    account.AvailableToSpend = availableToSpend;
                    break;
                default:
                    // Any AccountType value not listed above, including an out-of-range enum
                    // value, throws here.
                    throw new ArgumentOutOfRangeException();
            }

            return account;
        }
    }
}
