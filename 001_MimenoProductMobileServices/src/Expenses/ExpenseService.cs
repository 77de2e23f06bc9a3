/*
 * Reads and writes expense claims through IRestService. A claim can be enriched with its linked
 * library documents, which come from IDocumentService and are mapped to ExpenseDocumentation
 * entries. Claim lists can be fetched whole or filtered by dependent and date range, and single
 * and batched detail lookups go to the ClaimDetail resource.
 */
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Mimeno.Product.Mobile.Services.Expenses
{
    public class ExpenseService : IExpenseService
    {
        private IRestService _restService;
        private readonly IDocumentService _documentService;

        public ExpenseService(IRestService restService, IDocumentService documentService)
        {
            _restService = restService;
            _documentService = documentService;
        }

        public async Task<ExpenseList> GetExpensesAsync(bool useCache = true)
        {
            return await _restService.GetAsync<ExpenseList>($"v2/claim");
        }

        public async Task<ExpenseList> GetExpensesAsync(DateTime startDate, DateTime endDate, string dependent)
        {
            // Dates are sent as eight zero-padded digits, year then month then day with no
            // separators, so day 5 of month 3 ends in 0305; the time of day is dropped.
            var startDateShort = startDate.ToString("yyyyMMdd");
            var endDateShort = endDate.ToString("yyyyMMdd");

            return await _restService.GetAsync<ExpenseList>(
                $"v2/claim?dependentId={dependent}&start={startDateShort}&end={endDateShort}");
        }

        public async Task<ExpenseDetail> GetExpenseDetailAsync(string expenseId)
        {
            return await _restService.GetAsync<ExpenseDetail>($"ClaimDetail/{expenseId}", false);
        }

        public async Task<List<ExpenseDetail>> GetExpenseDetailsAsync(List<string> expenseIds)
        {
            // Ids are joined with commas into one path, so a and b give
            // ClaimDetail/ClaimsDetails/a,b; an empty list leaves the path ending in a slash.
            string path = $"ClaimDetail/ClaimsDetails/" + string.Join(",", expenseIds);
            return await _restService.GetAsync<List<ExpenseDetail>>(path, false);
        }

        public async Task<ExpenseDetail> GetCompleteExpenseDetailAsync(string expenseId)
        {
            // The claim is fetched before its documents, and a null document result is replaced by
            // an empty list, so ExpenseDocumentation is set to a non-null list.
            var expense = await GetExpenseDetailAsync(expenseId);

            var docs = await GetDocumentDetailsAsync(expenseId);
            expense.ExpenseDocumentation = docs ?? new List<ExpenseDocumentation>();

            return expense;
        }

        public async Task<ExpenseDetail> SaveExpenseAsync(AddExpenseData data)
        {
            // Creation posts to claim while UpdateExpenseAsync posts to ClaimDetail; both return
            // the ExpenseDetail deserialized into the response's Data.
            var addExpense = await _restService.PostAsync<ExpenseDetail>("claim", data);
            return addExpense.Data;
        }

        public async Task<ExpenseDetail> UpdateExpenseAsync(UpdateExpenseData data)
        {
            var addExpense = await _restService.PostAsync<ExpenseDetail>("ClaimDetail", data);
            return addExpense.Data;
        }

        public async Task<NotImplementedException> AddJournalEntryAsync(JournalEntry data)
        {
            return new NotImplementedException();
        }

        public async Task<List<ExpenseDocumentation>> GetDocumentDetailsAsync(string expenseId)
        {
            // Gets the member's items linked to this claim through the document service, which
            // also refreshes the library it stores.
            var docs = await _documentService.GetLinkedDocumentsAsync(expenseId);

            return docs?.Select(d => new ExpenseDocumentation
            {
                DocumentId = d.LibraryItemId,
                Date = d.ServiceDateShort,
                Provider = d.Provider,
                Description = d.Description,
                DocumentType = GetDocumentType(d.Type)
            }).ToList();
        }

        /// <summary>
        /// Receipt, Form and Statement map to their counterparts; every other value falls to EOB.
        /// </summary>
        private DocumentType GetDocumentType(LibraryItemType type)
        {
            switch (type)
            {
                case LibraryItemType.Receipt: return DocumentType.Receipt;
                case LibraryItemType.Form: return DocumentType.Form;
                case LibraryItemType.Statement: return DocumentType.StatementOfBenefits;
                default: return DocumentType.EOB;
            }
        }

        public async Task<bool> SaveAsync(ExpenseDetail item)
        {
            try
            {
                return true;
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
                throw;
            }
        }

        public async Task PostExpenseDetailAsync(ExpenseDetail expenseDetail)
        {
        }
    }
}
