/*
 * Pairs an FQN with an expression alias for the expression list of a V5 data request.
 */
namespace JalvoFen.ServerSchema
{
    public class TagExpressionDetails
    {
        public string Fqn { get; set; }
        public string ExpressionAlias { get; set; }
    }
}
