using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Account
{
    public enum AccountType
    {
        Unknown,
        HSA,
        FSA,
        HRA,
        DCRA,
        LPFSA,
        MSA,
        VEBA,
        CREA,
        CashCard,
        BalanceBooster,
        Investment,
        Wealthview,
        V5,
        V5Commuter,
        V5Esp
    }

    public interface IAccount
    {
    }

    public interface IBranding
    {
    }

    /// <summary>
    /// The member's accounts (accountsmember/{memberId}).
    /// </summary>
    public class AccountsDto
    {
        public List<Account> Accounts { get; set; }
    }

    /// <summary>
    /// One Wealthview line: the balance comes as display text such as "$1,234.00".
    /// </summary>
    public class AccountBalanceLineItem
    {
        public string Label { get; set; }
        public string Balance { get; set; }
        public string Type { get; set; }
        public string Url { get; set; }
    }

    /// <summary>
    /// Balance Booster (accelerated contribution) balances.
    /// </summary>
    public class AcceleratedContributions
    {
        public List<Account> Accounts { get; set; }
    }

    public class TransactionHistory
    {
        public IList<TransactionHistoryItem> Items { get; set; }
    }

    /// <summary>
    /// One ledger line; Amount may carry markup that the service strips.
    /// </summary>
    public class TransactionHistoryItem
    {
        public string Date { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
    }
}
