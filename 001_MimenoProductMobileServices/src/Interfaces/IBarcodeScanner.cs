/*
 * Looks up an item from a scanned value and returns a string.
 */
using System.Net.Http;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IBarcodeScanner
    {
        Task<string> LookupItem(string lookupValue);
    }
}
