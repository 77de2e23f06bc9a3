using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.MFA.Responses;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IDocumentService
    {
        Task<int> GetDocumentCountAsync(string expenseId);
        Task<List<LibraryItem>> GetLinkedDocumentsAsync(string expenseId);
        Task<List<LibraryItem>> GetLinkedTransactionDocumentsAsync(string paymentId);
        Task<LibraryMember> GetMemberDocumentsAsync(string memberId);
        Task<string> AttachClaimAsync(UpdatedLibraryItem updatedLibraryItem, string claimId);
        Task<bool> LinkToPaymentAsync(UpdatedLibraryItem updatedLibraryItem, string paymentId, string scheduledItemId);
        Task<DocumentAddData> SaveDocumentAsync(byte[] byteArray, DocumentDetails documentDetails);
        Task<byte[]> GetImageByteArrayAsync(int itemId);
        Task<LibraryItem> GetLibraryItemDetailAsync(int itemId, string memberId);
        Task<byte[]> GetFullResImageByteArrayAsync(int itemId);
        Task<bool> UpdateDocumentAsync(string memberId, LibraryItem libraryItem);
        Task<bool> DeleteDocumentAsync(string memberId, LibraryItem libraryItem);
        Task<bool> UnlinkClaimFromLibraryItemAsync(int libraryItemId, string claimId);
        Task<bool> UnlinkPaymentFromLibraryItemAsync(int libraryItemId, string paymentId);
    }
}
