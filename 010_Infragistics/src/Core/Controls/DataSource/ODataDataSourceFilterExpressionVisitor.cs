/*
 * Turns a filter expression tree into OData filter text. The base visitor dispatches each node to
 * one of the Visit overrides below, and each override appends to one shared StringBuilder;
 * ToString then returns what has built up. Operations write infix or prefix keywords and add
 * parentheses by comparing precedence, functions write name(arg, arg), and literals are passed to
 * an IODataLiteralEmitter. DefaultODataLiteralEmitter formats nulls, booleans, strings,
 * formattable values, DateTime, DateTimeOffset and TimeSpan. The builder is never cleared, so one
 * instance serves one expression.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.DataSource
{
	/// <summary>
	/// An implementation of the <see cref="FilterExpressionVisitor"/> that processes a <see cref="IFilterExpression"/> and 
	/// produces the cooresponding OData filter statment.
	/// </summary>
    [DontHide]
    [DontObfuscate]
    public class ODataDataSourceFilterExpressionVisitor : FilterExpressionVisitor
	{
		/// <summary>
		/// Receives every fragment the visitor writes, in traversal order; nothing here resets it.
		/// </summary>
		StringBuilder _sb;
		/// <summary>
		/// Formats literal values; the constructor that takes an emitter replaces the default one.
		/// </summary>
		IODataLiteralEmitter _literalEmitter;

		/// <summary>
		/// Creates a new instance of the <see cref="ODataDataSourceFilterExpressionVisitor"/> class.
		/// </summary>
		public ODataDataSourceFilterExpressionVisitor()
		{
			_literalEmitter = new DefaultODataLiteralEmitter();
			_sb = new StringBuilder();
			
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ODataDataSourceFilterExpressionVisitor"/> class.
		/// </summary>
		public ODataDataSourceFilterExpressionVisitor(IODataLiteralEmitter literalEmitter)
			: this()
		{
			// this() has already created the builder and a default emitter; only the emitter is
			// replaced here.
			_literalEmitter = literalEmitter;
		}

		/// <summary>
		/// Returns a string of the OData filter string.
		/// </summary>
		public override string ToString()
		{
			// Returns the text built up by all visits so far, not only by the last one.
			return _sb.ToString();
		}

		/// <summary>
		/// Binary operators write the left side, the keyword and the right side with single spaces
		/// between them, and wrap a side in parentheses when NeedsGrouping says so. Grouping and
		/// Not are unary. For example, an Equal whose sides are the property Name and the string
		/// literal Bob yields Name eq 'Bob'.
		/// </summary>
		public override void VisitOperationExpression(IOperationFilterExpression expression)
		{
			// Cleared only for the unary Grouping and Not operators.
			bool leftRights = true;

			string operatorString = "";

			switch (expression.Operator)
			{
				case FilterExpressionOperatorType.Add: operatorString = "add"; break;
				case FilterExpressionOperatorType.And: operatorString = "and"; break;
				case FilterExpressionOperatorType.Divide: operatorString = "div"; break;
				// None, like any operator not listed, is written as eq.
				case FilterExpressionOperatorType.None:
				case FilterExpressionOperatorType.Equal: operatorString = "eq"; break;
				case FilterExpressionOperatorType.GreaterThan: operatorString = "gt"; break;
				case FilterExpressionOperatorType.GreaterThanOrEqual: operatorString = "ge"; break;
				case FilterExpressionOperatorType.Grouping: leftRights = false; break;
				case FilterExpressionOperatorType.LessThan: operatorString = "lt"; break;
				case FilterExpressionOperatorType.LessThanOrEqual: operatorString = "le"; break;
				case FilterExpressionOperatorType.Modulo: operatorString = "mod"; break;
				case FilterExpressionOperatorType.Multiply: operatorString = "mul"; break;
				case FilterExpressionOperatorType.Not: operatorString = "not"; leftRights = false; break;
				case FilterExpressionOperatorType.NotEqual: operatorString = "ne"; break;
				case FilterExpressionOperatorType.Or: operatorString = "or"; break;
				case FilterExpressionOperatorType.Subtract: operatorString = "sub"; break;
				default:
					operatorString = "eq";
					break;
			}

			if (leftRights)
			{
				// NeedsGrouping is evaluated again after the visit to decide on the closing
				// parenthesis; it depends only on the two nodes, so both calls agree.
				if (NeedsGrouping(expression, expression.Left))
					_sb.Append("(");

				Visit(expression.Left);

				if (NeedsGrouping(expression, expression.Left))
					_sb.Append(")");

				_sb.Append(" ");
				_sb.Append(operatorString);
				_sb.Append(" ");

				if (NeedsGrouping(expression, expression.Right))
					_sb.Append("(");

				Visit(expression.Right);

				if (NeedsGrouping(expression, expression.Right))
					_sb.Append(")");
			}
			else
			{
				// Grouping supplies its own parentheses. Not writes the keyword and a space
				// before its operand.
				if (expression.Operator == FilterExpressionOperatorType.Grouping)
				{
					_sb.Append("(");
				}
				else
				{
					_sb.Append(operatorString + " ");
				}

				// A unary node uses whichever operand is set, preferring Left.
				if (expression.Left != null)
					Visit(expression.Left);
				else
					Visit(expression.Right);

				if (expression.Operator == FilterExpressionOperatorType.Grouping)
				{
					_sb.Append(")");
				}

			}
		}

		/// <summary>
		/// Wraps a child whose precedence is lower than its parent's: a child of precedence 1 under
		/// a parent of 2 gets parentheses, while equal precedence does not. A null child counts as
		/// precedence 0. A Grouping child is never wrapped because it writes its own parentheses.
		/// </summary>
		private bool NeedsGrouping(IFilterExpression expression, IFilterExpression child)
		{
			int parentPrecedence = expression.Precedence;
			int childPrecedence = child != null ? child.Precedence : 0;

			if (child != null)
			{
				if (child.IsOperation)
				{
					if (((IOperationFilterExpression)child).Operator == FilterExpressionOperatorType.Grouping)
						return false;
				}
			}

			return childPrecedence < parentPrecedence;
		}

		/// <summary>
		/// Writes the OData function name, then the arguments in order, comma-separated and each
		/// visited recursively, e.g. contains(Name, 'ab'). A function type missing from the switch
		/// leaves the name empty, so only the parenthesized list is written.
		/// </summary>
		public override void VisitFunctionExpression(IFunctionFilterExpression expression)
		{
			string operatorString = "";

			switch (expression.FunctionType)
			{
				case FilterExpressionFunctionType.Ceiling: operatorString = "ceiling"; break;
				case FilterExpressionFunctionType.Concat: operatorString = "concat"; break;
				case FilterExpressionFunctionType.Contains: operatorString = "contains"; break;
				case FilterExpressionFunctionType.Day: operatorString = "day"; break;
				case FilterExpressionFunctionType.EndsWith: operatorString = "endswith"; break;
				case FilterExpressionFunctionType.Floor: operatorString = "floor"; break;
				case FilterExpressionFunctionType.Hour: operatorString = "hour"; break;
				case FilterExpressionFunctionType.IndexOf: operatorString = "indexof"; break;
				case FilterExpressionFunctionType.Length: operatorString = "length"; break;
				case FilterExpressionFunctionType.Minute: operatorString = "minute"; break;
				case FilterExpressionFunctionType.Month: operatorString = "month"; break;
				case FilterExpressionFunctionType.Replace: operatorString = "replace"; break;
				case FilterExpressionFunctionType.Round: operatorString = "round"; break;
				case FilterExpressionFunctionType.Second: operatorString = "second"; break;
				case FilterExpressionFunctionType.StartsWith: operatorString = "startswith"; break;
				case FilterExpressionFunctionType.Substring: operatorString = "substring"; break;
				case FilterExpressionFunctionType.ToLower: operatorString = "tolower"; break;
				case FilterExpressionFunctionType.ToUpper: operatorString = "toupper"; break;
				case FilterExpressionFunctionType.Trim: operatorString = "trim"; break;
				case FilterExpressionFunctionType.Year: operatorString = "year"; break;
			}

			_sb.Append(operatorString);
			_sb.Append("(");

			bool first = true;
			for (int i = 0; i < expression.FunctionArguments.All.Count; i++)
			{
				if (first)
				{
					first = false;
				}
				else
				{
					_sb.Append(", ");
				}

				Visit(expression.FunctionArguments.All[i]);
			}

			_sb.Append(")");
		}

		public override void VisitLiteralExpression(ILiteralFilterExpression expression)
		{
			RenderLiteral(expression, expression.LiteralValue);
		}

		private void RenderLiteral(ILiteralFilterExpression expression, object literalValue)
		{
			// LeaveUnquoted is passed through so that a string literal can be written bare instead
			// of quoted.
			string rendered = _literalEmitter.EmitLiteral(literalValue, expression.LeaveUnquoted);

			_sb.Append(rendered);
		}

		public override void VisitPropertyReferenceExpression(IPropertyReferenceFilterExpression expression)
		{
			RenderPropertyReference(expression.PropertyReference);
		}

		private void RenderPropertyReference(string propertyReference)
		{
			// The reference is written verbatim, with no quoting or escaping.
			_sb.Append(propertyReference);
		}
	}

	/// <summary>
	/// A default implementation of IODataLiteralEmitter that provides minimal support for emitting literal values.
	/// </summary>
	[DontHide]
    [DontObfuscate]
    public class DefaultODataLiteralEmitter : IODataLiteralEmitter
	{
		/// <summary>
		/// Provides a string for the given literal value.
		/// </summary>
		public string EmitLiteral(object value, bool leaveUnquoted)
		{
			// Checks run in order and the first match wins; null becomes the keyword null, and
			// booleans become lower-case true or false.
			if (value == null)
				return "null";

			if (value is bool)
				if ((bool)value == false)
					return "false";
				else
					return "true";

			if (value is DateTime)
				return EmitDateTime((DateTime)value);

			if (value is TimeSpan)
				return EmitTimespan((TimeSpan)value);

			if (value is DateTimeOffset)
				return EmitDateTimeOffset((DateTimeOffset)value);

			if (value is string)
			{
				string result = value.ToString();

				// Single quotes are escaped by doubling, so it's becomes 'it''s'. When
				// leaveUnquoted is true the text is returned as is, without escaping.
				if (!leaveUnquoted)
					result = "'" + result.Replace("'", "''") + "'";

				return result;
			}

			// Numbers and other formattable values use the invariant culture, so 1.5 is written
			// with a dot whatever the current culture.
			if (value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);

			return value.ToString();
		}

		/// <summary>
		/// Builds an ISO 8601 duration wrapped in duration'...'. Traces: two days gives P2D, one
		/// day and two hours gives P1DT2H0M0S, zero gives PT0S, and minus 90 seconds gives
		/// -PT1M30S.
		/// </summary>
		private string EmitTimespan(TimeSpan value)
		{
			bool negate = false;
			// The sign is written once, before P, and all components are built from the absolute
			// value.
			if (value.TotalMilliseconds < 0)
			{
				negate = true;
				value = value.Negate();
			}

			StringBuilder sb = new StringBuilder();
			sb.Append("duration'");


			if (negate)
			{
				sb.Append("-");
			}
			sb.Append("P");
			if (value.Days > 0)
			{
				sb.Append(value.Days.ToString());
				sb.Append("D");
			}

			// The time part is left out only when the value is a whole number of days greater than
			// zero.
			if (value.Days == 0 || value.Hours > 0 || value.Minutes > 0 || value.Seconds > 0 || value.Milliseconds > 0)
				sb.Append("T");
			if (value.Hours > 0)
			{
				sb.Append(value.Hours);
				sb.Append("H");
			}

			// Minutes are written even when zero once hours are present, so no component is
			// skipped between hours and seconds.
			if (value.Minutes > 0 || value.Hours > 0)
			{
				sb.Append(value.Minutes);
				sb.Append("M");
			}


			if (value.Seconds > 0 || value.Milliseconds > 0 || value.Hours > 0 || value.Minutes > 0 || value.Days == 0)
			{
				sb.Append(value.Seconds);

				// Milliseconds are padded to three digits, so 1.5 seconds becomes 1.500S.
				if (value.Milliseconds > 0)
				{
					sb.Append(".");
					sb.Append(value.Milliseconds.ToString("000"));
				}
				sb.Append("S");
			}

			sb.Append("'");

			return sb.ToString();
		}

		private string EmitDateTimeOffset(DateTimeOffset value)
		{
			// The value is converted to UTC first so that the trailing Z holds. The s pattern
			// carries no fractional seconds, so those are dropped.
			value = value.ToUniversalTime();

			return string.Format("datetime'{0}Z'", value.ToString("s"));
		}

		private string EmitDateTime(DateTime value)
		{
			string result;

			// Chooses the shortest of three precisions: minutes when seconds and milliseconds are
			// zero, seconds when only milliseconds are zero, and otherwise seven fractional
			// digits.
			if (value.Second == 0 && value.Millisecond == 0)
				result = value.ToString("yyyy-MM-ddTHH:mm");
			else if (value.Millisecond == 0)
				result = value.ToString("yyyy-MM-ddTHH:mm:ss");
			else
				result = value.ToString("yyyy-MM-ddTHH:mm:ss.fffffff");

			return "datetime'" + result + "'";
		}
	}
}
