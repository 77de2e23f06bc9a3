/*
 * Response wrapper holding a sequence of TradeInfo entries as FundTrades.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Investment
{
    public class TradeInfoResponse
    {
        public IEnumerable<TradeInfo> FundTrades { get; set; }
    }
}
