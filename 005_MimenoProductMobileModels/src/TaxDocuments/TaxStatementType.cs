namespace Mimeno.Product.Mobile.Models.TaxDocuments
{
    public enum TaxStatementType
    {
        Monthly,
        YearEnd,
        Form1099SA,
        Form5498SA
    }
}
