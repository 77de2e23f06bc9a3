namespace Mimeno.Product.Mobile.Models.Profile.AccountIndividuals
{
    /// <summary>
    /// A person the member names on the account (v1/member/member-defined-individuals).
    /// </summary>
    public class MemberDefinedIndividualDto
    {
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Relationship { get; set; }
    }

    public class PlanRestriction
    {
        public int MaximumIndividuals { get; set; }
    }
}
