/*
 * Wraps the document-library REST endpoints. It reads a member's library, filters its linked items
 * by claim or payment, uploads and updates documents, fetches image bytes, and links or unlinks
 * items from claims and payments. All traffic goes through IRestService. The signed-in member id
 * comes from the cached MemberInfoDto stored under the Profile key. Every library read replaces
 * the shared _documents field with the latest response, so each call works on freshly fetched
 * data.
 */
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.MFA.Responses;
using Mimeno.Product.Mobile.Services.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Documents
{
    public class DocumentService : IDocumentService
    {
        /// <summary>
        /// Cache key that must already hold a MemberInfoDto before the claim or payment lookups
        /// run, since they read MemberId from it directly.
        /// </summary>
        private const string Profile = "Profile";

        private IRestService _restService;
        private ICacheService _cacheService;

        /// <summary>
        /// Holds the library from the most recent fetch by any method; each public read overwrites
        /// it before using it.
        /// </summary>
        private LibraryMember _documents;

        public DocumentService(IRestService restService, ICacheService cacheService)
        {
            _restService = restService;
            _cacheService = cacheService;
        }

        public async Task<int> GetDocumentCountAsync(string expenseId)
        {
            var memberId = _cacheService.Get<MemberInfoDto>(Profile).MemberId;

            _documents = await GetDocumentsFromServiceAsync(memberId);
            if (_documents == null)
            {
                return 0;
            }

            // Counts only items owned by the current member whose Claims list contains the expense
            // id; the count runs on a pool task started through the task factory.
            return await Task<int>.Factory.StartNew(() => _documents.LinkedLibraryItems.Count(li => li.Member == memberId && li.Claims.Contains(expenseId)));
        }

        public async Task<List<LibraryItem>> GetLinkedDocumentsAsync(string expenseId)
        {
            var memberId = _cacheService.Get<MemberInfoDto>(Profile).MemberId;

            //Get latest library on demand
            _documents = await GetDocumentsFromServiceAsync(memberId);

            if (_documents == null)
            {
                return new List<LibraryItem>();
            }

            return _documents.LinkedLibraryItems
                .Where(
                    li => 
                        li.Member == memberId && 
                        li.Claims.Contains(expenseId))
                .ToList();
        }

        public async Task<List<LibraryItem>> GetLinkedTransactionDocumentsAsync(string paymentId)
        {
            var memberId = _cacheService.Get<MemberInfoDto>(Profile).MemberId;

            //Get latest library on demand
            _documents = await GetDocumentsFromServiceAsync(memberId);

            if (_documents == null)
            {
                return new List<LibraryItem>();
            }

            // Same filter as the claim lookup, but matched against each item's Payments list.
            return _documents.LinkedLibraryItems
                .Where(
                    li =>
                        li.Member == memberId &&
                        li.Payments.Contains(paymentId))
                .ToList();
        }

        public async Task<LibraryMember> GetMemberDocumentsAsync(string memberId)
        {
            _documents = await GetDocumentsFromServiceAsync(memberId);

            // A null response becomes an empty LibraryMember, so callers always get an object.
            if (_documents == null)
            {
                return new LibraryMember();
            }

            return _documents;
        }

        public async Task<string> AttachClaimAsync(UpdatedLibraryItem updatedLibraryItem, string claimId)
        {
            await _restService.PostAsync($"libraryitems?claim={claimId}", updatedLibraryItem);
            // Returns an empty string whatever the POST returns.
            return "";
        }

        public async Task<bool> LinkToPaymentAsync(UpdatedLibraryItem updatedLibraryItem, string paymentId, string scheduledItemId)
        {
            // The scheduled item is appended only when one is given. Payment P1 with no scheduled
            // item posts to libraryitems?payment=P1, and with S2 it posts to
            // libraryitems?payment=P1&scheduleditem=S2.
            var path = string.IsNullOrWhiteSpace(scheduledItemId) ? $"libraryitems?payment={paymentId}" :
                $"libraryitems?payment={paymentId}&scheduleditem={scheduledItemId}";
            var response = await _restService.PostAsync(path, updatedLibraryItem);

            return response.IsSuccessStatusCode;
        }


        /// <summary>
        /// Uploading takes two requests in order. First the raw bytes go up as a multipart part
        /// named file, and the first string the server returns is stored as CacheKey on the
        /// details. Then the details are posted. If the upload returns no strings, CacheKey keeps
        /// whatever value it had.
        /// </summary>
        public async Task<DocumentAddData> SaveDocumentAsync(byte[] byteArray, DocumentDetails documentDetails)
        {
            using (var formData = new MultipartFormDataContent())
            {
                ByteArrayContent content = new ByteArrayContent(byteArray);
                formData.Add(content, "file", documentDetails.DocumentName);

                var postImageResponse = await _restService.PostImageAsync<List<string>>("v2/Document", formData);
                if (postImageResponse.Data.Count > 0)
                {
                    documentDetails.CacheKey = postImageResponse.Data[0];
                }

                var response = await _restService.PostAsync<DocumentAddData>("DocumentDetails", documentDetails);
                return response.Data;
            }
        }

        public async Task<byte[]> GetImageByteArrayAsync(int itemId)
        {
            // The tn=true flag here and tn=false in GetFullResImageByteArrayAsync are the only
            // difference between the two image requests; the whole body is read into memory.
            var response = await _restService.GetAsync($"Member/DocumentHandler.ashx?tn=true&id={itemId}", "/");
            return await response.Content.ReadAsByteArrayAsync();
        }

        public async Task<LibraryItem> GetLibraryItemDetailAsync(int itemId, string memberId)
        {
            return await _restService.GetAsync<LibraryItem>($"LibraryItems/{itemId}?member={memberId}");
        }

        public async Task<byte[]> GetFullResImageByteArrayAsync(int itemId)
        {
            var response = await _restService.GetAsync($"Member/DocumentHandler.ashx?tn=false&id={itemId}", "/");
            return await response.Content.ReadAsByteArrayAsync();
        }

        private async Task<LibraryMember> GetDocumentsFromServiceAsync(string memberId)
        {
            // Shared by every library read; the thumbnailonly and noimage query flags are always
            // set.
            return await _restService.GetAsync<LibraryMember>($"librarymember/{memberId}?thumbnailonly=true&noimage=true");
        }

        public async Task<bool> UpdateDocumentAsync(string memberId, LibraryItem libraryItem)
        {
            try
            {
                var path = $"LibraryItems?member={memberId}";
                var response = await _restService.PostAsync<HttpResponseMessage>(path, libraryItem);
                return response.IsSuccessStatusCode;
            }
            catch (System.Exception ex)
            {
                // Any failure is rethrown to the caller; false is returned only when the server
                // answers with a non-success status.
                throw ex;
            }
        }

        public async Task<bool> DeleteDocumentAsync(string memberId, LibraryItem libraryItem)
        {
            try
            {
                // Same resource and body as UpdateDocumentAsync; only the delete=true flag tells
                // the two requests apart.
                var path = $"LibraryItems?member={memberId}&delete=true";
                var response = await _restService.PostAsync<HttpResponseMessage>(path, libraryItem);
                return response.IsSuccessStatusCode;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        public async Task<bool> UnlinkClaimFromLibraryItemAsync(int libraryItemId, string claimId)
        {
            try
            {
                // Unlinking uses HTTP DELETE on a path naming both ids, so item 42 and claim C7
                // give v2/libraryitem/42/claim/C7. Failures are written to the console and
                // rethrown.
                var path = $"v2/libraryitem/{libraryItemId}/claim/{claimId}";
                var response = await _restService.DeleteAsync(path);
                return response.IsSuccessStatusCode;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
                throw ex;
            }
        }

        public async Task<bool> UnlinkPaymentFromLibraryItemAsync(int libraryItemId, string paymentId)
        {
            var path = $"v2/libraryitem/{libraryItemId}/payment/{paymentId}";
            var response = await _restService.DeleteAsync(path);
            return response.IsSuccessStatusCode;
        }
    }
}
