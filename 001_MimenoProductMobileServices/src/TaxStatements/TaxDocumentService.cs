/*
 * Fetches tax statements and tax form data through the injected REST service, building each GET
 * path from the period, account type or form id passed in. Each method returns the deserialized
 * TaxFormsData or TaxFormsValues as it is.
 */
using Mimeno.Product.Mobile.Models.TaxDocuments;
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.TaxStatements
{
    public class TaxDocumentService : ITaxDocumentService
    {
        private readonly IRestService _restService;

        public TaxDocumentService(IRestService restService)
        {
            _restService = restService;
        }

        /// <summary>
        /// The month goes into the path as a plain integer with no zero padding, so month 3 becomes
        /// the segment 3.
        /// </summary>
        public async Task<TaxFormsData> GetTaxDocument(int year, int month, string accountType)
        {
            return await _restService.GetAsync<TaxFormsData>($"taxforms/monthlyStatement/{year}/{month}/{accountType}");
        }

        public async Task<TaxFormsData> GetTaxDocument(int year, string accountType)
        {
            return await _restService.GetAsync<TaxFormsData>($"taxforms/returnYearEndStatement/{year}");
        }

        public async Task<TaxFormsData> Get1099SA(string taxFormId)
        {
            return await _restService.GetAsync<TaxFormsData>($"taxforms/get1099SaPdf/{taxFormId}");
        }

        public async Task<TaxFormsData> Get5498SA(string taxFormId)
        {
            return await _restService.GetAsync<TaxFormsData>($"taxforms/getTaxForm5498Sa/{taxFormId}");
        }

        public async Task<TaxFormsValues> Get1099SAPDFValues()
        {
            return await _restService.GetAsync<TaxFormsValues>("taxforms/get1099SaPdfValues");
        }

        public async Task<TaxFormsValues> Get5498SAPDFValues()
        {
            // This is the only call here that passes a second argument, false, to GetAsync.
            return await _restService.GetAsync<TaxFormsValues>("taxforms/getTaxForm5498SaValues", false);
        }
    }
}
