/*
 * Builds transaction views for the signed-in member, whose id is read from the cache under
 * "MemberId" on each request. A transaction detail is fetched first and then filled in. Its linked
 * claim ids are turned into expense details through the expense service, and its linked documents
 * come from the document service and are mapped into documentation items. A failure while loading
 * expenses leaves an empty expense list, but a failure while fetching the detail or the documents
 * reaches the caller.
 */
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Payment;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Transaction;
using System.Collections.ObjectModel;

namespace Mimeno.Product.Mobile.Services.Payment
{
    public class TransactionService : ITransactionService
    {
        #region Private Variables

        private readonly IRestService _restService;
        private readonly ICacheService _cacheService;
        private readonly IExpenseService _expenseService;
        private readonly IDocumentService _documentService;

        #endregion

        #region Ctor

        public TransactionService(IRestService restService,
            ICacheService cacheService,
            IDocumentService documentService,
            IExpenseService expenseService)
        {
            _restService = restService;
            _cacheService = cacheService;
            _documentService = documentService;
            _expenseService = expenseService;
        }
        #endregion

        #region Public Methods


        #region Transaction List

        public async Task<List<PaymentItem>> GetAllPaymentsAsync()
        {
            string memberId = _cacheService.Get<string>("MemberId");
            return await _restService.GetAsync<List<PaymentItem>>($"paymentsmember/{memberId}?includepending=true", isBackendApi: true, apiServiceUrl: "/api/");
        }

        #endregion


        #region Transaction Detail
        public async Task<TransactionDetail> GetTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false)
        {
            string memberId = _cacheService.Get<string>("MemberId");
            string endpoint = $"{paymentId}?memberid={memberId}";

            // The scheduled item id is added only when scheduled is true, the payment id contains
            // no "ct_" in any letter case, and the item id is not blank. For example, paymentId
            // "P1", member "M", scheduled true and item "S9" give
            // "payment/P1?memberid=M&scheduleditemid=S9", while paymentId "CT_7" would drop the
            // item id.
            if (scheduled && !paymentId.ToLower().Contains("ct_") && !string.IsNullOrWhiteSpace(scheduledItemId))
            {
                endpoint = $"{endpoint}&scheduleditemid={scheduledItemId}";
            }

            return await _restService.GetAsync<TransactionDetail>($"payment/{endpoint}", isBackendApi: true, apiServiceUrl: "/api/");
        }

        public async Task<TransactionDetail> GetCompleteTransactionDetailAsync(string paymentId, string scheduledItemId, bool scheduled = false)
        {
            // This call sits outside the try, so a failed detail request propagates instead of
            // being swallowed.
            var transactionDetail = await GetTransactionDetailAsync(paymentId, scheduledItemId, scheduled);

            // Any failure in this block, including a null LinkedClaims, is logged and leaves
            // Expenses empty. With 12 linked claims, grouping by index / 5 gives batches of 5, 5
            // and 2, so three expense requests are made.
            try
            {
                //  Grab all the linked claims from transactionDetail so we can load the expenseDetails in batches of 5.
                var allLinkedClaims = transactionDetail.LinkedClaims.Select((str, index) => new { str, index }).GroupBy(x => x.index / 5).Select(g => g.Select(x => x.str).ToList()).ToList();

                List<ExpenseDetail> allExpenses = new List<ExpenseDetail>();

                // Groups are fetched concurrently and awaited together. The results are added
                // to the list one group at a time, in group order.
                var responses = await Task.WhenAll(allLinkedClaims.Select(group => _expenseService.GetExpenseDetailsAsync(group)));
                foreach (var response in responses)
                {
                    allExpenses.AddRange(response);
                }

                // A new collection replaces Expenses, so nothing from an earlier load is kept.
                transactionDetail.Expenses = new ObservableCollection<ExpenseDetail>(allExpenses);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                transactionDetail.Expenses = new ObservableCollection<ExpenseDetail>();
            }

            // A null from GetLinkedDocumentsAsync becomes an empty collection, so Documents is
            // never left null here.
            transactionDetail.Documents = new ObservableCollection<ExpenseDocumentation>(await GetLinkedDocumentsAsync(transactionDetail.PaymentId) ?? new List<ExpenseDocumentation>());
            return transactionDetail;
        }

        public async Task<List<ExpenseDocumentation>> GetLinkedDocumentsAsync(string paymentId)
        {
            var documents = await _documentService.GetLinkedTransactionDocumentsAsync(paymentId);

            // The null-conditional operator returns null when the document list is null, instead
            // of an empty list.
            return documents?.Select(d => new ExpenseDocumentation
            {
                DocumentId = d.LibraryItemId,
                Date = d.ServiceDateShort,
                Provider = d.Provider,
                Description = d.Description,
                DocumentType = GetDocumentType(d.Type)
            }).ToList();
        }

        private DocumentType GetDocumentType(LibraryItemType type)
        {
            switch (type)
            {
                case LibraryItemType.ExplanationOfBenefits:
                    return DocumentType.EOB;
                case LibraryItemType.ReceiptInvoice:
                    return DocumentType.Invoice;
                case LibraryItemType.OtherSupportingDocuments:
                    return DocumentType.OtherSupportingDoc;
                // NotYetClassified and any type not listed above both map to Unclassified.
                case LibraryItemType.NotYetClassified:
                default:
                    return DocumentType.Unclassified;
            }
        }

        #endregion

        #endregion
    }
}
