using System.Collections.ObjectModel;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Transaction;

namespace Mimeno.Product.Mobile.Models.Payment
{
    /// <summary>
    /// One payment (payment/{id}) with the expenses and documents linked to it.
    /// </summary>
    public class TransactionDetail : PaymentItem
    {
        public ObservableCollection<ExpenseDetail> Expenses { get; set; }

        public ObservableCollection<ExpenseDocumentation> Documents { get; set; }
    }
}
