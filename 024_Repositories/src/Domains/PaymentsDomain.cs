using System.Collections.Generic;
using System.Threading.Tasks;

using FreshMvvm;
using static FreshMvvm.FreshIOC;

using Repositories.Cacheable;

//APIs
using Mimeno.Product.Mobile.Models.Transaction;
using Mimeno.Product.Mobile.Services.Interfaces;

using Repository.Domains;

namespace Repositories.Domains
{
    /// <summary>
    /// Each method forwards to the resolved IPaymentService through CheckCacheAsync and keeps that
    /// interface's signatures, so callers can use this domain in place of the service.
    /// </summary>
    public class PaymentsDomain : DomainBase, IPaymentService
    {
        /// <summary>
        /// The payment service is the service responsible for calling the Payment APIs.
        /// </summary>
        private IPaymentService _paymentService;

        /// <summary>
        /// Constructor for the payments domain. 
        /// This constructor resolves an implementation of IPaymentService
        /// by leveraging the IOC container bound during the composition root.
        /// </summary>
        public PaymentsDomain()
        {
            // Resolving happens once, when the domain is built, so an implementation must be
            // registered in the container before this constructor runs.
            _paymentService = Container.Resolve<IPaymentService>();
        }

        /// <summary>
        /// Retrieve a specific payment
        /// </summary>
        /// <param name="paymentId"></param>
        /// <returns></returns>
        public async Task<PaymentItem> GetAsync(string paymentId)
        {
            // The key carries the payment id, so each payment gets its own key and one id's result
            // is never looked up under another id.
            var method = $"Get:{paymentId}";
            // The third argument is passed as true here, as it is for the other single-item reads
            // in these domains.
            return await CheckCacheAsync(() =>
            {
                return _paymentService.GetAsync(paymentId);
            }, method, true);
        }

        /// <summary>
        /// Remove a specific payment.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public async Task<bool> DeleteAsync(PaymentItem item)
        {
            // No key is passed, so this call goes through CheckCacheAsync with only its default
            // arguments, like the other writes in this class.
            return await CheckCacheAsync(() =>
            {
                return _paymentService.DeleteAsync(item);
            });
        }

        /// <summary>
        /// Adds a new payment based off client data and response from the server.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public async Task<bool> AddAsync(PaymentItem item)
        {
            return await CheckCacheAsync(() =>
            {
                return _paymentService.AddAsync(item);
            });
        }

        /// <summary>
        /// Links a payment to an expense
        /// </summary>
        /// <param name="item"></param>
        /// <param name="expenseId"></param>
        /// <returns></returns>
        public async Task<bool> LinkToExpenseAsync(PaymentItem item, string expenseId)
        {
            // The expense id is handed to the service as given. It is not part of any key because
            // no key is passed.
            return await CheckCacheAsync(() =>
            {
                return _paymentService.LinkToExpenseAsync(item, expenseId);
            });
        }

        /// <summary>
        /// Un-links a payment from an expense
        /// </summary>
        /// <param name="item"></param>
        /// <param name="expenseId"></param>
        /// <returns></returns>
        public async Task<bool> UnLinkFromExpenseAsync(PaymentItem item, string expenseId)
        {
            return await CheckCacheAsync(() =>
            {
                return _paymentService.UnLinkFromExpenseAsync(item, expenseId);
            });
        }

        /// <summary>
        /// Retrieves the list of payments for the member.
        /// </summary>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public async Task<List<PaymentItem>> GetAllPaymentsAsync(string memberId)
        {
            // The key holds the member id, so each member's payment list is kept under its own
            // key.
            var method = $"GetAllPayments:{memberId}";
            return await CheckCacheAsync(() =>
            {
                // Three flags are passed here (true, false, true). Only GetMiscMemberInfoAsync in
                // ProfileDomain passes a similar set, so check CheckCacheAsync before reusing this
                // pattern.
                return _paymentService.GetAllPaymentsAsync(memberId);
            }, method, true, false, true);
        }

        /// <summary>
        /// Service that handles submitting payments to the Members API
        /// </summary>
        /// <param name="payments"></param>
        /// <param name="memberId"></param>
        /// <returns></returns>
        public async Task SubmitPaymentAsync(List<PaymentItem> payments, string memberId)
        {
            // No result is returned. The call is awaited only so that a service failure reaches
            // the caller.
            await CheckCacheAsync(() =>
            {
                // forceDispatcher is named here, and the arguments before it keep their defaults.
                return _paymentService.SubmitPaymentAsync(payments, memberId);
            }, forceDispatcher:true);
        }
    }
}
