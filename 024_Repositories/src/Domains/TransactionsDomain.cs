/*
 * Routes transaction lookups through the inherited CheckCacheAsync. Each resolved
 * ITransactionService call is paired with a key built from a method-specific prefix and the call's
 * arguments, and true is passed as the third argument throughout.
 */
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Generics;
using Mimeno.Product.Mobile.Models.Payment;
using Mimeno.Product.Mobile.Models.Transaction;
using Mimeno.Product.Mobile.Services.Interfaces;
using Repository;
using Repository.Domains;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Repositories.Domains
{
    public class TransactionsDomain : DomainBase, ITransactionService
    {
        private ITransactionService _transactionService;
        public TransactionsDomain()
        {
            // Resolved once from the FreshIOC container, so ITransactionService must be registered
            // before this domain is built.
            _transactionService = FreshMvvm.FreshIOC.Container
                .Resolve<ITransactionService>();
        }

        public async Task<TransactionDetail> GetTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false)
        {
            // string.Format renders the bool as True or False and a null argument as empty text,
            // so paymentId "p1" with a null scheduledItemId and the default flag gives
            // "GetTransactionDetail:p1::False".
            var key = string.Format("GetTransactionDetail:{0}:{1}:{2}",
                                        paymentId, scheduledItemId, scheduled);

            return await CheckCacheAsync(() => _transactionService.GetTransactionDetailAsync(paymentId, scheduledItemId, scheduled),
                                        key, true);
        }

        public async Task<TransactionDetail> GetCompleteTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false)
        {
            // A distinct prefix keeps complete details apart from the plain detail requested with
            // the same arguments.
            var key = string.Format("GetCompleteTransactionDetail:{0}:{1}:{2}",
                                        paymentId, scheduledItemId, scheduled);

            return await CheckCacheAsync(() => _transactionService.GetCompleteTransactionDetailAsync(paymentId, scheduledItemId, scheduled),
                                        key, true);
        }
        public async Task<List<PaymentItem>> GetAllPaymentsAsync()
        {
            // There are no parameters, so one fixed key covers the whole payment list.
            return await CheckCacheAsync(() => _transactionService.GetAllPaymentsAsync(), "GetAllPayments", true);
        }
        
        public async Task<List<ExpenseDocumentation>> GetLinkedDocumentsAsync(string paymentId)
        {
            var key = "GetLinkedDocuments:" + paymentId;

            return await CheckCacheAsync(() => _transactionService.GetLinkedDocumentsAsync(paymentId),
                                        key, true);
        }
    }
}
