/*
 * Wraps the payment endpoints of the backend API. Each method builds a relative URL, passes it to
 * the injected rest service with the "/api/" service path, and returns either the parsed result or
 * a success flag. Delete, add, link and unlink all post the whole payment item to the same
 * SubmitPayment endpoint and differ only in the query flag. Every method logs any exception to the
 * console and rethrows it, so callers still see the failure.
 */
using Mimeno.Product.Mobile.Models.Transaction;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Payment
{
    public class PaymentService : IPaymentService
    {
        #region Private Variables

        /// <summary>
        /// Set once in the constructor, never replaced, and used by every call.
        /// </summary>
        private readonly IRestService _restService;

        #endregion

        #region Ctor

        public PaymentService(IRestService restService)
        {
            _restService = restService;
        }
                
        #endregion

        #region Public Methods
        public async Task<PaymentItem> GetAsync(string paymentId)
        {
            try
            {
                var url = $"/payment/{paymentId}";
                var response = await _restService.GetAsync<PaymentItem>(url, isBackendApi: true, apiServiceUrl: "/api/");
                return response;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                // A bare throw keeps the original stack trace after the exception is logged.
                throw;
            }
        }

        public async Task<bool> DeleteAsync(PaymentItem item)
        {
            try
            {
                var url = $"payment/SubmitPayment?delete=true";
                var result = await _restService.PostAsync<HttpResponseMessage>(url, item, isBackendApi: true, apiServiceUrl: "/api/");
                // The result comes from the status code of the wrapped response: any 2xx status
                // gives true and any other status gives false.
                return result.Response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        public async Task<bool> AddAsync(PaymentItem item)
        {
            try
            {
                var url = $"payment/SubmitPayment?new=true";
                var result = await _restService.PostAsync<HttpResponseMessage>(url, item, isBackendApi: true, apiServiceUrl: "/api/");
                return result.Response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        public async Task<bool> LinkToExpenseAsync(PaymentItem item, string expenseId)
        {
            try
            {
                // The expense id becomes the linktoclaim query value. The item in the body is sent
                // the same way as for add and delete.
                var url = $"payment/SubmitPayment?linktoclaim={expenseId}";
                var result = await _restService.PostAsync<HttpResponseMessage>(url, item, isBackendApi: true, apiServiceUrl: "/api/");

                return result.Response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        public async Task<bool> UnLinkFromExpenseAsync(PaymentItem item, string expenseId)
        {
            try
            {
                var url = $"payment/SubmitPayment?unlinkfromclaim={expenseId}";
                var result = await _restService.PostAsync<HttpResponseMessage>(url, item, isBackendApi: true, apiServiceUrl: "/api/");
                return result.Response.IsSuccessStatusCode;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        #region Transaction List

        /// <summary>
        /// The includepending flag asks for pending payments as well. TransactionService builds the
        /// same URL but reads the member id from the cache.
        /// </summary>
        public async Task<List<PaymentItem>> GetAllPaymentsAsync(string memberId)
        {
            try
            {
                var url = $"paymentsmember/{memberId}?includepending=true";
                var response = await _restService.GetAsync<List<PaymentItem>>(url, isBackendApi: true, apiServiceUrl: "/api/");

                return response;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        public async Task SubmitPaymentAsync(List<PaymentItem> payments, string memberId)
        {
            try
            {
                var url = $"payment/SubmitBatchReimbursement?new=true&member={memberId}";
                // The whole batch goes out in one post, with the member id as a query value. No
                // result is read, so no success flag comes back to the caller.
                await _restService.PostAsync(url, payments, isBackendApi: true, apiServiceUrl: "/api/");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                throw;
            }
        }

        #endregion

        #endregion
    }
}
