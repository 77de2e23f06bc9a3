/*
 * Reads and updates member message-center items through IRestService. Lists and details come back
 * as MessageTrackDTO objects. Archiving goes through a POST with an empty body, while read,
 * unread, rating and action tracking are all GET requests that carry the change in the path and
 * return the server's reply as a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.MessageCenter;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Mimeno.Product.Mobile.Services.MessageCenter
{
    public class MemberMessagesService : IMemberMessagesService
    {
        private readonly IRestService _restService;

        public MemberMessagesService(IRestService restService)
        {
            _restService = restService;
        }

        public async Task<List<MessageTrackDTO>> GetMessagesAsync(string memberId)
        {
            // The member id goes into the query as given, and calc=true is always sent with it.
            return await _restService.GetAsync<List<MessageTrackDTO>>($"message/get?member={memberId}&calc=true", true, "/api/");
        }

        public async Task<MessageTrackDTO> GetMessageDetailsAsync(string messageId)
        {
            return await _restService.GetAsync<MessageTrackDTO>($"message/details/{messageId}", true, "/api/");
        }
        
        public async Task<string> ArchiveMessageAsync(string messageId)
        {
            // The body is an empty string, so the archive request is carried only by the path and
            // the value=true query.
            var response = await _restService.PostAsync<string>($"message/archive/{messageId}?value=true", "", false,null, "/api/");
            return response.Data;
        }

        public async Task<string> MarkUnreadAsync(string messageId)
        {
            // Marking unread and marking read hit the same route and differ only in value=false
            // versus value=true.
            return await _restService.GetAsync<string>($"message/read/{messageId}?value=false", true, "/api/");
        }

        public async Task<string> MarkReadAsync(string messageId)
        {
            return await _restService.GetAsync<string>($"message/read/{messageId}?value=true", true, "/api/");
        }

        public async Task<string> RateMessageAsync(string messageId, string rating)
        {
            return await _restService.GetAsync<string>($"message/rate/{messageId}?value={rating}", true, "/api/");
        }

        public async Task<string> StartActionAsync(string messageId)
        {
            return await _restService.GetAsync<string>($"message/actionstarted/{messageId}", true, "/api/");
        }

        public async Task<string> CompleteActionAsync(string messageId)
        {
            return await _restService.GetAsync<string>($"message/actioncompleted/{messageId}", true, "/api/");
        }
    }
}
