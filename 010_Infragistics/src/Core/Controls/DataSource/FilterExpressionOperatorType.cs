using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// Indicates the type of a DataSource FilterExpression operator
    /// </summary>
    [DontObfuscate]
    [JsonAPIWidget]
    [DontHide]
    public enum FilterExpressionOperatorType
    {
        /// <summary>
        /// The sentinel value none.
        /// </summary>
        None = 0,

        /// <summary>
        /// Indicates that the operator is the == equal operator.
        /// </summary>
        Equal = 1,

        /// <summary>
        /// Indicates that the operator is the != not equal operator.
        /// </summary>
        NotEqual = 2,

        /// <summary>
        /// Indicates that the operator is the greater than operator.
        /// </summary>
        GreaterThan = 3,

        /// <summary>
        /// Indicates that the operator is the greater than or equal operator.
        /// </summary>
        GreaterThanOrEqual = 4,

        /// <summary>
        /// Indicates that the operator is the less than operator.
        /// </summary>
        LessThan = 5,

        /// <summary>
        /// Indicates that the operator is the less than or equal operator.
        /// </summary>
        LessThanOrEqual = 6,

        /// <summary>
        /// Indicates that the operator is the logical and operator.
        /// </summary>
        And = 7,
        
        /// <summary>
        /// Indicates that the operator is the logical or operator.
        /// </summary>
        Or = 8,
        
        /// <summary>
        /// Indicates that the operator is the logical not operator.
        /// </summary>
        Not = 9,

        /// <summary>
        /// Indicates that the operator is the addition operator.
        /// </summary>
        Add = 10,

        /// <summary>
        /// Indicates that the operator is the subtraction operator.
        /// </summary>
        Subtract = 11,

        /// <summary>
        /// Indicates that the operator is the multiplication operator.
        /// </summary>
        Multiply = 12,

        /// <summary>
        /// Indicates that the operator is the division operator.
        /// </summary>
        Divide = 13,
        
        /// <summary>
        /// Indicates that the operator is the remainder operator.
        /// </summary>
        Modulo = 14,

        /// <summary>
        /// Indicates that the operator is the parenthesis operator.
        /// </summary>
        Grouping = 15,
    }
}
