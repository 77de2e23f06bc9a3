/*
 * Response holding an investment account id and a sequence of SaveTradeResult entries.
 */
using System.Collections.Generic;

namespace Mimeno.Product.Mobile.Models.Investment
{
    public class TradeSaveResponse
    {
        public string InvestmentAccountId { get; set; }

        public IEnumerable<SaveTradeResult> SaveTradeResults { get; set; }
    }
}
