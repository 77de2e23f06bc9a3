namespace Mimeno.Product.Mobile.Models.Beneficiaries
{
    public class BeneficiaryApiDto
    {
        public string BeneficiaryId { get; set; }
        public string Name { get; set; }
        public string Relationship { get; set; }
        public decimal Percentage { get; set; }
        public bool IsPrimary { get; set; }
    }

    /// <summary>
    /// Whether the member has primary, contingent or both kinds of beneficiary.
    /// </summary>
    public class BeneficiaryDesignationApiDto
    {
        public string DesignationType { get; set; }
    }
}
