/*
 * Groups one cardholder's cards as a list with the holder's name and id attached. The base list
 * constructor copies the given cards in.
 */
using System.Collections.Generic;
using PropertyChanged;

namespace Mimeno.Product.Mobile.Models.Cards
{
    [AddINotifyPropertyChangedInterface]
    public class CardItemGroup : List<CardItemDto>
    {
        public CardItemGroup(string id, string cardholderName, List<CardItemDto> cards)
            :base(cards)
        {
            CardholderName = cardholderName;
            Id = id;
        }
        public string CardholderName { get; private set; }
        public string Id { get; private set; }
        /// <summary>
        /// Reads the live Count, so it follows cards added or removed later.
        /// </summary>
        public bool HasCards => Count > 0;
    }
}
