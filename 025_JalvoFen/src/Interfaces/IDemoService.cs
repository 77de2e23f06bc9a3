/*
 * Declares demo-mode state: a read-only active flag, settable demo credentials, and async updates
 * of the account and tenant.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface IDemoService
    {
        bool IsDemoActive { get; }

        string DemoUserEmail { get; set; }

        string DemoUserPassword { get; set; }

        Task UpdateDemoAccount();

        Task UpdateDemoTenant(string token);
    }
}
