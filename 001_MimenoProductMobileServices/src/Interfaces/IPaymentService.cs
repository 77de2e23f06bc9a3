using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Transaction;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IPaymentService
    {
        Task<PaymentItem> GetAsync(string paymentId);
        Task<bool> DeleteAsync(PaymentItem item);
        Task<bool> AddAsync(PaymentItem item);
        Task<bool> LinkToExpenseAsync(PaymentItem item, string expenseId);
        Task<bool> UnLinkFromExpenseAsync(PaymentItem item, string expenseId);
        Task<List<PaymentItem>> GetAllPaymentsAsync(string memberId);
        Task SubmitPaymentAsync(List<PaymentItem> payments, string memberId);
    }
}
