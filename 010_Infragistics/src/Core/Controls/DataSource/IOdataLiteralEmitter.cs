namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Represents a helper for IDataSource automation to emit odata.
    /// </summary>
    [Infragistics.Portable.Runtime.DontObfuscate]
    [Infragistics.Portable.Runtime.ClientName("ODataLiteralEmitter")]
    [Infragistics.Portable.Runtime.DontHide]
    public interface IODataLiteralEmitter
    {
        /// <summary>
        /// Provides the proper OData serialization for a given literal value.
        /// </summary>
        string EmitLiteral( object value, bool leaveUnquoted );
    }
}
