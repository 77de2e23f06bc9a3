/*
 * Holds investment fee settings: optional admin fees, which may be null, plus fixed GPS,
 * AutoPilot, default and cap amounts.
 */
namespace Mimeno.Product.Mobile.Models.Investment
{
  public class AdminFeeDetails
  {
    public decimal? InvestmentAdminFee { get; set; }
    public decimal? InvestmentAdminFlatFee { get; set; }
    /// <summary>
    /// True only for a positive flat fee: null or 0 gives false, and 2.50 gives true.
    /// </summary>
    public bool HasFlatFee => InvestmentAdminFlatFee != null && InvestmentAdminFlatFee > 0;

    public decimal GpsFee { get; set; }
    public decimal AutoPilotFee { get; set; }
    public decimal GpsDefaultFee { get; set; }
    public decimal AutoPilotDefaultFee { get; set; }
    public decimal AdminFeeCap { get; set; }
    public decimal AdvisorFeeCap { get; set; }

  }

}
