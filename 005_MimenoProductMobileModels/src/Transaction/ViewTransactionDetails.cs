/*
 * Identifies a transaction by payment and scheduled item ids plus a scheduled flag.
 */
namespace Mimeno.Product.Mobile.Models.Transaction
{
	public class ViewTransactionDetails
	{
		public string PaymentId { get; set; }
		public string ScheduledItemId { get; set; }
		public bool IsScheduled { get; set; }
	}
}
