namespace Mimeno.Product.Mobile.Models.Investment
{
    /// <summary>
    /// Answers sent back after a fund line-up change. The lower-case names are kept as they stand
    /// because they form the JSON keys.
    /// </summary>
    public class FundLineupOptionsChangedResponse
    {
        /// <summary>
        /// This is the answer to the question of whether or not the user accepted the agreement.
        /// </summary>
        public bool acceptedAgreement { get; set; }

        /// <summary>
        /// This answers the question of whether or not the fund line-up options were modified.
        /// </summary>
        public bool lineupChanged { get; set; }
    }
}
