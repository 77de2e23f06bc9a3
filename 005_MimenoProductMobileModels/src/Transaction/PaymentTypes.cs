namespace Mimeno.Product.Mobile.Models.Transaction
{
    public enum PaymentItemType
    {
        Payment,
        Check
    }

    public enum PaymentAccountType
    {
        Unknown,
        HSA,
        FSA,
        HRA,
        DCRA
    }
}
