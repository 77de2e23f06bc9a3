/*
 * Puts a caching layer in front of two services, expenses and expense providers, behind both of
 * their interfaces. The constructor resolves each from the FreshIOC container, so both must be
 * registered first. Every method except the uncached branch of GetExpensesAsync hands a lambda
 * around the right service to the inherited CheckCacheAsync with a key built from the method name
 * and arguments. Writes pass false as the third argument.
 */
using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using FreshMvvm;
using Mimeno.Product.Mobile.Models.Expense;
using Mimeno.Product.Mobile.Models.Expense.Provider;
using Mimeno.Product.Mobile.Models.Profile;
using Mimeno.Product.Mobile.Services.Interfaces;

namespace Repositories.Domains
{
    public class ExpensesDomain : Repository.Domains.DomainBase, IExpenseService, IExpenseProviderService
    {
        private IExpenseService _expenseService;
        /// <summary>
        /// Serves the three provider and member-info methods at the end of the class, while
        /// _expenseService serves the rest.
        /// </summary>
        private IExpenseProviderService _expenseProviderService;
        public ExpensesDomain()
        {
            _expenseService = FreshIOC.Container.Resolve<IExpenseService>();
            _expenseProviderService = FreshIOC.Container.Resolve<IExpenseProviderService>();
        }

        public async Task<ExpenseList> GetExpensesAsync(bool useCache = true)
        {
            // With useCache false the call skips CheckCacheAsync entirely and goes straight to the
            // service; both branches pass true to the service.
            if (!useCache)
            {
                return await _expenseService.GetExpensesAsync(true);
            }
            else
            {
                // The key "GetExpenses" has no colon parts, so it stays apart from the date-range
                // overload's "GetExpenses:start:end:dependent" keys.
                return await CheckCacheAsync(() => _expenseService.GetExpensesAsync(true), "GetExpenses",
                    true, false, true);
            }
        }

        public async Task<ExpenseDetail> GetExpenseDetailAsync(string expenseId)
        {
            // Named after this method, so it never meets GetExpenseDetailsAsync's key for a list
            // of one id, which holds another type.
            var cacheKey = $"GetExpenseDetail:{expenseId}";
            return await CheckCacheAsync(() => _expenseService.GetExpenseDetailAsync(expenseId), cacheKey);
        }
        public async Task<ExpenseDetail> GetCompleteExpenseDetailAsync(string expenseId)
        {
            var cacheKey = $"GetCompleteExpenseDetail:{expenseId}";
            return await CheckCacheAsync(() => _expenseService.GetCompleteExpenseDetailAsync(expenseId), cacheKey);
        }
        public async Task<ExpenseDetail> SaveExpenseAsync(AddExpenseData data)
        {
            // Only Amount goes into the key, so two saves with equal amounts build the same key
            // whatever their other fields; a null data throws before the service call.
            var cacheKey = $"SaveExpense:{data.Amount}";
            return await CheckCacheAsync(() => _expenseService.SaveExpenseAsync(data), cacheKey, false);
        }
        public async Task<ExpenseDetail> UpdateExpenseAsync(UpdateExpenseData data)
        {
            var cacheKey = $"UpdateExpense:{data.claimid}";
            return await CheckCacheAsync(() => _expenseService.UpdateExpenseAsync(data), cacheKey, false);
        }
        public async Task<NotImplementedException> AddJournalEntryAsync(JournalEntry data)
        {
            // The key carries only the note text, so journal entries with the same note share a
            // key.
            var cacheKey = $"AddJournalEntry:{data.note}";
            return await CheckCacheAsync(() => _expenseService.AddJournalEntryAsync(data), cacheKey, false);
        }

        public async Task<List<ExpenseDocumentation>> GetDocumentDetailsAsync(string expenseId)
        {
            var cacheKey = $"GetDocumentDetails:{expenseId}";
            return await CheckCacheAsync(() => _expenseService.GetDocumentDetailsAsync(expenseId), cacheKey);
        }

        public async Task<List<ExpenseDetail>> GetExpenseDetailsAsync(List<string> expenseIds)
        {
            // Ids are joined with hyphens, so ["a","b"] gives "GetExpenseDetails:a-b" and an empty
            // list gives "GetExpenseDetails:"; a null list makes String.Join throw before the
            // service is reached.
            var cacheKey = $"GetExpenseDetails:{String.Join("-", expenseIds)}";
            return await CheckCacheAsync(() => _expenseService.GetExpenseDetailsAsync(expenseIds), cacheKey);
        }
        
        public async Task<ExpenseList> GetExpensesAsync(DateTime startDate, DateTime endDate, string dependent)
        {
            // DateTime values interpolate in the current culture's format, so the same range can
            // produce different keys under different culture settings.
            var cacheKey = $"GetExpenses:{startDate}:{endDate}:{dependent}";
            return await CheckCacheAsync(() => _expenseService.GetExpensesAsync(startDate, endDate, dependent), cacheKey);
        }

        public async Task<List<PayToItemDto>> GetProvidersByMemberIdAsync(string memberId)
        {

            var cacheKey = $"GetProvidersByMemberId:{memberId}";
            return await CheckCacheAsync(() => _expenseProviderService.GetProvidersByMemberIdAsync(memberId), cacheKey);
        }

        public async Task SaveProviderAsync(PayToItemDto provider)
        {
            // This call returns no value; the fixed key ignores which provider is saved.
            await CheckCacheAsync(() => _expenseProviderService.SaveProviderAsync(provider), "SaveProviderAsync", false);
        }

        public async Task<MemberMiscInfoDto> GetMemberMiscInfoByMemberIdAsync(string memberId)
        {
            var cacheKey = $"GetMemberMiscInfoByMemberId:{memberId}";
            return await CheckCacheAsync(() => _expenseProviderService.GetMemberMiscInfoByMemberIdAsync(memberId), cacheKey);
        }
    }
}
