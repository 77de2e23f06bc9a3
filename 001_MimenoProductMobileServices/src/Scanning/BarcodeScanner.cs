/*
 * Looks up a scanned barcode value by inserting it directly as the last segment of a GET path and
 * returning the REST service's string result.
 */
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Scanning
{
    public class BarcodeScanner : IBarcodeScanner
    {
        private readonly IRestService _restService;

        public BarcodeScanner(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<string> LookupItem(string lookupValue)
        {
            return await _restService.GetAsync<string>($"barcode/lookupItem/{lookupValue}");
        }
    }
}
