/*
 * Wraps the resolved tax-document and tax-statement-notification services so that every call goes
 * through the inherited CheckCacheAsync, which receives a lambda calling the wrapped service, a
 * key and a flag. Reads pass true and build keys from a method-specific prefix plus their
 * arguments, while the two notification actions pass false. The class implements the same two
 * interfaces it wraps, so callers can use it in place of the raw services.
 */
using Mimeno.Product.Mobile.Models.Documents;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Generics;
using Mimeno.Product.Mobile.Models.Misc;
using Mimeno.Product.Mobile.Models.TaxDocuments;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository;
using Repository.Domains;
using System;
using System.Threading.Tasks;
 

namespace Repositories.Domains
{
    public class TaxDocumentDomain : DomainBase, ITaxDocumentService, ITaxStatementNotificationService
    {
        private readonly ITaxDocumentService _taxDocumentService;
        private ITaxStatementNotificationService _taxStatementNotificationService;

        /// <summary>
        /// Both services are resolved once from the FreshIOC container here, so they must be
        /// registered before a domain is built, and the instance keeps them for its lifetime.
        /// </summary>
        public TaxDocumentDomain()
        {
            _taxDocumentService = FreshMvvm.FreshIOC.Container
                .Resolve<ITaxDocumentService>();

                _taxStatementNotificationService = FreshMvvm.FreshIOC.Container
                .Resolve<ITaxStatementNotificationService>();
        }

        public async Task<TaxFormsData> GetTaxDocument(int year, int month, string accountType)
        {
            // The key holds all three arguments, so year 10, month 3 and accountType "A" give
            // "GetTaxDocument:10/3/A", and each combination gets its own key.
            var key = string.Format("GetTaxDocument:{0}/{1}/{2}",
                                        year, month, accountType);

            return await CheckCacheAsync(() => _taxDocumentService.GetTaxDocument(year, month, accountType),
                                        key, true);
        }

        public async Task<TaxFormsData> GetTaxDocument(int year, string accountType)
        {
            // This yearly overload drops the month and gives keys such as "GetTaxDocument:10/A".
            var key = string.Format("GetTaxDocument:{0}/{1}",
                                        year, accountType);

            return await CheckCacheAsync(() => _taxDocumentService.GetTaxDocument(year, accountType),
                                        key, true);
        }

        public async Task<TaxFormsData> Get1099SA(string taxFormId)
        {
            // The 1099-SA prefix differs from the 5498-SA one, so one taxFormId fetched as both
            // forms yields two separate keys.
            var key = "GetTaxForm:" + taxFormId;

            return await CheckCacheAsync(() => _taxDocumentService.Get1099SA(taxFormId),
                                        key, true);
        }

        public async Task<TaxFormsData> Get5498SA(string taxFormId)
        {
            var key = "Get5498SA:" + taxFormId;

            return await CheckCacheAsync(() => _taxDocumentService.Get5498SA(taxFormId),
                                        key, true);
        }

        public async Task<TaxFormsValues> Get1099SAPDFValues()
        {
            var key = "GetTaxFormsValues1099";

            return await CheckCacheAsync(() => _taxDocumentService.Get1099SAPDFValues(),
                                        key, true);
        }

        public async Task<TaxFormsValues> Get5498SAPDFValues()
        {
            var key = "Get5498SAPDFValues";

            return await CheckCacheAsync(() => _taxDocumentService.Get5498SAPDFValues(),
                                        key, true);
        }

        public async Task<bool> ShouldShowTaxStatements()
        {
            // All three notification calls pass the same string.Empty key, and only this read
            // passes true as the flag.
            return await CheckCacheAsync(() => _taxStatementNotificationService.ShouldShowTaxStatements(),
                string.Empty, true);
        }

        public async Task HideTaxStatementNotification()
        {
            await CheckCacheAsync(() => _taxStatementNotificationService.HideTaxStatementNotification(),string.Empty, false);
        }

        public async Task TaxStatementNotificationViewed()
        {
            await CheckCacheAsync(() => _taxStatementNotificationService.TaxStatementNotificationViewed(), string.Empty, false);

        }
    }
}
