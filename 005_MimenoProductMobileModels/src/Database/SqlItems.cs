using System;
using SQLite;

namespace Mimeno.Product.Mobile.Models.Database
{
    /// <summary>
    /// A row keyed by an auto-increment Id (0 until inserted); Type tells rows of one table apart.
    /// </summary>
    public class SqlItem
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public int Type { get; set; }
    }

    /// <summary>
    /// A row keyed by a caller-given string.
    /// </summary>
    public class StringSqlItem
    {
        [PrimaryKey]
        public string Id { get; set; }
    }

    /// <summary>
    /// One cached service result: the encrypted JSON and its absolute expiry.
    /// </summary>
    public class DataCacheEntry : StringSqlItem
    {
        public string Data { get; set; }

        public DateTime ExpirationDate { get; set; }
    }

    public class LogEntry : SqlItem
    {
    }

    public class UserInteractionEntry : SqlItem
    {
        public int CurrentInteractionCount { get; set; }

        public bool HasPresentedToUserForVersion { get; set; }

        public string ProductVersionNumber { get; set; }
    }

    public class InterestRateEntry : SqlItem
    {
        public bool HasEnhancedRates { get; set; }

        public int LoginCount { get; set; }

        public DateTime Timestamp { get; set; }

        public bool WasShownToUser { get; set; }
    }

    public class TaxStatementNotificationEntry : SqlItem
    {
        public int TaxYear { get; set; }

        public DateTime TimeStamp { get; set; }

        public bool WasViewed { get; set; }
    }

    public class WhatsNewEntry : SqlItem
    {
    }

    public class BarcodeScanEntry : SqlItem
    {
    }
}
