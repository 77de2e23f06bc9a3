/*
 * Contract for asynchronously selecting a tenant from a token string.
 */
using System.Threading.Tasks;

namespace JalvoFen.Interfaces
{
    public interface ITenantPicker
    {
        Task SelectTenant(string token);
    }
}
