/*
 * Request carrying an investment account id and the new trades to save.
 */
namespace Mimeno.Product.Mobile.Models.Investment
{
    public class TradeSaveRequest
    {
        public string InvestmentAccountId { get; set; }

        public TradeForSave[] NewTrades { get; set; }
    }
}
