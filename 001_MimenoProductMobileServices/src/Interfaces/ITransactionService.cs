using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Payment;
using Mimeno.Product.Mobile.Models.Transaction;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ITransactionService
    {
        Task<List<PaymentItem>> GetAllPaymentsAsync();
        Task<TransactionDetail> GetTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false);
        Task<TransactionDetail> GetCompleteTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false);
        Task<List<ExpenseDocumentation>> GetLinkedDocumentsAsync(string paymentId);
    }
}
