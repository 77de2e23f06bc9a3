/*
 * Forwards card requests, listing, replacement and activation to the card service resolved from
 * FreshIOC, each through the inherited CheckCacheAsync with a string key.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FreshMvvm;
using Mimeno.Product.Mobile.Services.Interfaces;
using Mimeno.Product.Mobile.Models.Cards;
using Repository.Domains;

namespace Repositories.Domains
{
    /// <summary>
    /// Routes card calls through the shared cache. The writes reach the service every time
    /// (cacheResult false), and the card list lets the caller choose.
    /// </summary>
    public class CardsDomain : DomainBase, ICardService
    {
        /// <summary>
        /// This is set once in the constructor, so FreshIOC must hold an ICardService registration
        /// when this domain is built.
        /// </summary>
        private ICardService _cardService;

        public CardsDomain() : base()
        {
            _cardService = FreshIOC.Container.Resolve<ICardService>();
        }

        public async Task<bool> RequestNewCard(NewCardRequest request)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _cardService.RequestNewCard(request);
            }, nameof(RequestNewCard), cacheResult: false);
        }

        /// <summary>
        /// The caller's useCache goes only to CheckCacheAsync, and the wrapped service is always
        /// called with true. The key carries the member id, so memberId "42" gives "GetCards:42"
        /// and each member is kept apart.
        /// </summary>
        public async Task<List<CardItemDto>> GetCards(string memberId, bool useCache = true)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _cardService.GetCards(memberId, true);
            }, $"{nameof(GetCards)}:{memberId}", useCache: useCache);
        }

        public async Task<bool> RequestReplacementCard(ReplacementCardRequest request)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _cardService.RequestReplacementCard(request);
            }, nameof(RequestReplacementCard), cacheResult: false);
        }

        /// <summary>
        /// Only cardId goes into the key, so cardId "7" gives "ActivateCard:7" whatever lastFour
        /// holds.
        /// </summary>
        public async Task<bool> ActivateCard(string cardId, string lastFour)
        {
            return await CheckCacheAsync(async () =>
            {
                return await _cardService.ActivateCard(cardId, lastFour);
            }, $"{nameof(ActivateCard)}:{cardId}", cacheResult: false);
        }
    }
}
