using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.TaxDocuments;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ITaxDocumentService
    {
        Task<TaxFormsData> GetTaxDocument(int year, int month, string accountType);
        Task<TaxFormsData> GetTaxDocument(int year, string accountType);
        Task<TaxFormsData> Get1099SA(string taxFormId);
        Task<TaxFormsData> Get5498SA(string taxFormId);
        Task<TaxFormsValues> Get1099SAPDFValues();
        Task<TaxFormsValues> Get5498SAPDFValues();
    }
}
