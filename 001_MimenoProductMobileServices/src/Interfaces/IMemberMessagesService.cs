using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.MessageCenter;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IMemberMessagesService
    {
        Task<List<MessageTrackDTO>> GetMessagesAsync(string memberId);
        Task<MessageTrackDTO> GetMessageDetailsAsync(string messageId);
        Task<string> ArchiveMessageAsync(string messageId);
        Task<string> MarkUnreadAsync(string messageId);
        Task<string> MarkReadAsync(string messageId);
        Task<string> RateMessageAsync(string messageId, string rating);
        Task<string> StartActionAsync(string messageId);
        Task<string> CompleteActionAsync(string messageId);
    }
}
