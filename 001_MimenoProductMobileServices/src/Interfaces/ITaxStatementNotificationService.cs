using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Database;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ITaxStatementNotificationService
    {
        Task<bool> ShouldShowTaxStatements();
        Task HideTaxStatementNotification();
        Task TaxStatementNotificationViewed();
    }
}
