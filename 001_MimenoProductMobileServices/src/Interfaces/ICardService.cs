/*
 * Contract for a member's cards: listing them, with useCache defaulting to true, requesting new or
 * replacement cards, and activating one by id and last four digits.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Cards;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ICardService
    {
        Task<bool> RequestNewCard(NewCardRequest request);
        Task<List<CardItemDto>> GetCards(string memberId, bool useCache = true);
        Task<bool> RequestReplacementCard(ReplacementCardRequest request);
        Task<bool> ActivateCard(string cardId, string lastFour);
    }
}
