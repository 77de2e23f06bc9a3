// Stand-in: the data source's filter-expression types that its files name: the filter collection, the visitor that walks
// an expression tree, and the expression and factory types of the filter-builder callback.
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Core.Controls.DataSource
{
    public class FilterExpressionCollection : SyncableObservableCollection<IFilterExpression>
    {
    }

    /// <summary>Walks a filter expression, calling the method for each kind of node.</summary>
    public abstract class FilterExpressionVisitor
    {
        public void Visit(IFilterExpression expression)
        {
            if (expression is IOperationFilterExpression operation)
                this.VisitOperationExpression(operation);
            else if (expression is IFunctionFilterExpression function)
                this.VisitFunctionExpression(function);
            else if (expression is ILiteralFilterExpression literal)
                this.VisitLiteralExpression(literal);
            else if (expression is IPropertyReferenceFilterExpression property)
                this.VisitPropertyReferenceExpression(property);
        }

        public virtual void VisitOperationExpression(IOperationFilterExpression expression) { }
        public virtual void VisitFunctionExpression(IFunctionFilterExpression expression) { }
        public virtual void VisitLiteralExpression(ILiteralFilterExpression expression) { }
        public virtual void VisitPropertyReferenceExpression(IPropertyReferenceFilterExpression expression) { }
    }

    public class FilterExpression
    {
    }

    public class FilterFactory
    {
    }
}
