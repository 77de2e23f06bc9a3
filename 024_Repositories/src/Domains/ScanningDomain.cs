using System.Threading.Tasks;
using FreshMvvm;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository.Domains;

namespace Repositories.Domains
{
    /// <summary>
    /// This domain wraps IBarcodeScanner the same way the other domains wrap their services.
    /// </summary>
    public class ScanningDomain : DomainBase, IBarcodeScanner
    {
        private readonly IBarcodeScanner _barcodeScanner;

        /// <summary>
        /// Constructor for the scanning domain. 
        /// </summary>
        public ScanningDomain()
        {
            _barcodeScanner = FreshIOC.Container.Resolve<IBarcodeScanner>();

        }

         
        /// <summary>
        /// Asynchronously calls the scanning service to lookup the item
        /// </summary>
        /// <returns>Returns reponse from the GS1 web service</returns>
        public async Task<string> LookupItem(string lookupValue)
        {
            // The key holds the looked-up value, so each scanned value gets its own key and its
            // own response.
            var method = $"LookupItem:{lookupValue}";
            return await CheckCacheAsync(() =>
            {
                return _barcodeScanner.LookupItem(lookupValue);
            }, method, true);
        }
    }
}
