using Mimeno.Product.Mobile.Models.Cards;
using Mimeno.Product.Mobile.Services.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Cards
{
    /// <summary>
    /// Payment-card calls. Query values are concatenated without encoding.
    /// </summary>
    public class CardService : ICardService
    {
        private readonly IRestService _restService;
        public CardService(IRestService restService)
        {
            _restService = restService;
        }
        public async Task<bool> RequestNewCard(NewCardRequest request)
        {
            //Does not work on the web using card/new?userName={request.UserName} so pass properties individually.
            var response = await _restService.GetAsync("card/new?memberId=" + request.MemberId + "&dependentId=" + request.DependentId + "&isRaCard=" + request.IsRaCard);
            // GetAsync throws on a non-success status, so this is true or an exception.
            return response.IsSuccessStatusCode;
        }
        public async Task<List<CardItemDto>> GetCards(string memberId, bool useCache = true)
        {
            //Does not work on the web using card/results?request=GetCards\{memberId} so pass the operation (request) and properties individually.
            //Need to use this overload to get tolist or the response will not be correctly deserialized to a list using linq.
            //If using the serializer overload causes an exception due to the way the api is constructed.
            var result = await _restService.GetAsync<string>("card/results?request=GetCards\\" + memberId, false);
            var cards = JsonConvert.DeserializeObject<IEnumerable<CardItemDto>>(result);
            // A JSON null body makes cards null, so ToList throws.
            return cards.ToList();
        }
        public async Task<bool> RequestReplacementCard(ReplacementCardRequest request)
        {
            // The card id and status travel both in the query and in the body.
            var response = await _restService.PostAsync<ReplacementCardRequest>($"card/replace?cardId={request.CardId}&cardStatus={request.CardStatus}", request, true);
            return response.IsSuccessStatusCode;
        }
        public async Task<bool> ActivateCard(string cardId, string lastFour)
        {
            var response = await _restService.GetAsync("card/activate?cardId=" + cardId + "&lastFour=" + lastFour);
            return response.IsSuccessStatusCode;
        }
    }
}
