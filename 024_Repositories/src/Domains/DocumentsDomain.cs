/*
 * Puts a caching layer in front of the document service and implements the same interface it
 * forwards to. The constructor resolves the real IDocumentService from the FreshIOC container, and
 * each method passes a lambda around that service to the inherited CheckCacheAsync with a string
 * key. Lookups build keys from the method name and their ids. Count, image and most write calls
 * add two false flags, while SaveDocumentAsync passes false then true. Several writes use a fixed
 * key that ignores their arguments.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using FreshMvvm;
using Mimeno.Product.Mobile.Services.Interfaces;
using Mimeno.Product.Mobile.Models.Document;

namespace Repositories.Domains
{
    public class DocumentsDomain : Repository.Domains.DomainBase, IDocumentService
    {
        /// <summary>
        /// Resolved once in the constructor and used by every forwarding lambda in this class.
        /// </summary>
        private IDocumentService _documentService;
        public DocumentsDomain()
        {
            _documentService = FreshIOC.Container.Resolve<IDocumentService>();
        }

        public async Task<int> GetDocumentCountAsync(string expenseId)
        {
            // A null expenseId interpolates as empty, giving the key "GetDocumentCount:", the same
            // as an empty string id.
            var cacheKey = $"GetDocumentCount:{expenseId}";
            return await CheckCacheAsync(() => _documentService.GetDocumentCountAsync(expenseId), cacheKey, false, false);
        }
        public async Task<List<LibraryItem>> GetLinkedDocumentsAsync(string expenseId)
        {
            var cacheKey = $"GetLinkedDocuments:{expenseId}";
            return await CheckCacheAsync(() => _documentService.GetLinkedDocumentsAsync(expenseId), cacheKey);
        }

        public async Task<LibraryMember> GetMemberDocumentsAsync(string memberId)
        {
            var cacheKey = $"GetMemberDocuments:{memberId}";
            return await CheckCacheAsync(() => _documentService.GetMemberDocumentsAsync(memberId), cacheKey);
        }

        public async Task<LibraryItem> GetLibraryItemDetailAsync(int itemId, string memberId)
        {
            // Both ids go into the key in order, so item 7 for member "m1" gives
            // "GetLibraryItemDetail:7:m1"; the same item under another member gets a different
            // key.
            var cacheKey = $"GetLibraryItemDetail:{itemId}:{memberId}";
            return await CheckCacheAsync(() => _documentService.GetLibraryItemDetailAsync(itemId, memberId), cacheKey);
        }
        public async Task<byte[]> GetImageByteArrayAsync(int itemId)
        {
            var cacheKey = $"GetImageByteArray:{itemId}";
            // The prefix differs from the full-resolution method's, so the two images of one item
            // never share a key.
            return await CheckCacheAsync(() => _documentService.GetImageByteArrayAsync(itemId), cacheKey, false, false);
        }
        public async Task<byte[]> GetFullResImageByteArrayAsync(int itemId)
        {
            var cacheKey = $"GetFullResImageByteArray:{itemId}";
            return await CheckCacheAsync(() => _documentService.GetFullResImageByteArrayAsync(itemId), cacheKey, false, false);
        }

        public async Task<List<LibraryItem>> GetLinkedTransactionDocumentsAsync(string paymentId)
        {
            var cacheKey = $"GetLinkedTransactionDocuments:{paymentId}";
            return await CheckCacheAsync(() => _documentService.GetLinkedTransactionDocumentsAsync(paymentId), cacheKey);
        }

        public async Task<DocumentAddData> SaveDocumentAsync(byte[] byteArray, DocumentDetails documentDetails)
        {
            // The key is fixed and ignores the bytes and details, and this is the only write here
            // that passes false then true.
            return await CheckCacheAsync(() => _documentService.SaveDocumentAsync(byteArray, documentDetails), "SaveDocumentAsync",
                false, true);
        }

        /// <summary>
        /// The key reads LibraryItemId, so a null updatedLibraryItem throws a
        /// NullReferenceException before CheckCacheAsync or the service is reached.
        /// </summary>
        public async Task<string> AttachClaimAsync(UpdatedLibraryItem updatedLibraryItem, string claimId)
        {
            // This write passes false, false with a key of item id and claim id, so a repeat
            // attach of the same pair reaches the service.
            var cacheKey = $"AttachClaim:{updatedLibraryItem.LibraryItemId}:{claimId}";
            return await CheckCacheAsync(() => _documentService.AttachClaimAsync(updatedLibraryItem, claimId), cacheKey, false, false);
        }

        public async Task<bool> UpdateDocumentAsync(string memberId, LibraryItem libraryItem)
        {
            // Update, delete, unlink and link below all use a fixed key named after the method,
            // whatever member, item or ids are passed.
            return await CheckCacheAsync(() => _documentService.UpdateDocumentAsync(memberId, libraryItem), "UpdateDocumentAsync", false, false);
        }
        public async Task<bool> DeleteDocumentAsync(string memberId, LibraryItem libraryItem)
        {
            return await CheckCacheAsync(() => _documentService.DeleteDocumentAsync(memberId, libraryItem), "DeleteDocumentAsync", false, false);
        }
        public async Task<bool> UnlinkClaimFromLibraryItemAsync(int libraryItemId, string claimId)
        {
            return await CheckCacheAsync(() => _documentService.UnlinkClaimFromLibraryItemAsync(libraryItemId, claimId), "UnlinkClaimFromLibraryItemAsync", false, false);
        }
        public async Task<bool> LinkToPaymentAsync(UpdatedLibraryItem updatedLibraryItem, string paymentId, string scheduledItemId)
        {
            // scheduledItemId is forwarded to the service but not used in the key.
            return await CheckCacheAsync(() => _documentService.LinkToPaymentAsync(updatedLibraryItem, paymentId, scheduledItemId), "LinkToPaymentAsync", false, false);
        }
        public async Task<bool> UnlinkPaymentFromLibraryItemAsync(int libraryItemId, string paymentId)
        {
            return await CheckCacheAsync(() => _documentService.UnlinkPaymentFromLibraryItemAsync(libraryItemId, paymentId), "UnlinkPaymentFromLibraryItemAsync", false, false);
        }
    }
}
