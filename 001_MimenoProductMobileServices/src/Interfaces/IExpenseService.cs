using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Document;
using Mimeno.Product.Mobile.Models.Expense;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface IExpenseService
    {
        Task<ExpenseList> GetExpensesAsync(bool useCache = true);
        Task<ExpenseList> GetExpensesAsync(DateTime startDate, DateTime endDate, string dependent);
        Task<ExpenseDetail> GetExpenseDetailAsync(string expenseId);
        Task<List<ExpenseDetail>> GetExpenseDetailsAsync(List<string> expenseIds);
        Task<ExpenseDetail> GetCompleteExpenseDetailAsync(string expenseId);
        Task<ExpenseDetail> SaveExpenseAsync(AddExpenseData data);
        Task<ExpenseDetail> UpdateExpenseAsync(UpdateExpenseData data);
        Task<NotImplementedException> AddJournalEntryAsync(JournalEntry data);
        Task<List<ExpenseDocumentation>> GetDocumentDetailsAsync(string expenseId);
    }
}
