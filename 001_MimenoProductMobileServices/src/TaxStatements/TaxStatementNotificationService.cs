/*
 * Decides whether to prompt the user about the previous year's tax statements and records the
 * user's response in the local database. The prompt is due only from February through April, and
 * only while no notification entry exists for that tax year. Hiding or viewing the notification
 * saves such an entry, so either action stops the prompt for that year.
 */
using Mimeno.Product.Mobile.Models.Database;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.TaxStatements
{
    public class TaxStatementNotificationService : ITaxStatementNotificationService
    {
        private readonly ISqlService _sqlService;
        private readonly IDateTimeAdapter _dateTime;
        private readonly int _taxYear;

        public TaxStatementNotificationService(ISqlService sqlService,
                                               IDateTimeAdapter dateTime)
        {
            _sqlService = sqlService;
            _dateTime = dateTime;

            // The tax year is the prior calendar year, read once here, so a long-lived instance
            // keeps using the year from when it was created.
            _taxYear = _dateTime.Now().Year - 1;
        }

        public async Task<bool> ShouldShowTaxStatements()
        {
            if (!IsTaxSeason())
                return false;

            return !await TaxNotificationEntryExists();
        }

        public async Task HideTaxStatementNotification()
        {
            await SaveNotificationEntry(false);
        }

        public async Task TaxStatementNotificationViewed()
        {
            await SaveNotificationEntry(true);
        }

        private async Task SaveNotificationEntry(bool viewed)
        {
            var entry = new TaxStatementNotificationEntry
            {
                TaxYear = _taxYear,
                TimeStamp = _dateTime.Now(),
                WasViewed = viewed
            };

            await _sqlService.SaveItemAsync(entry);
        }

        private bool IsTaxSeason()
        {
            var month = _dateTime.Now().Month;
            return month >= 2 && month <= 4;
        }

        private async Task<bool> TaxNotificationEntryExists()
        {
            var entries = await _sqlService.GetItemsAsync<TaxStatementNotificationEntry>();

            return entries.Exists(t => t.TaxYear == _taxYear);
        }
    }
}
