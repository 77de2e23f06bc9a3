/*
 * A tenant's name and id as plain strings.
 */
namespace JalvoFen.ServerSchema
{
    public class Tenant
    {
        public string TenantName { get; set; }

        public string TenantId { get; set; }
    }
}
