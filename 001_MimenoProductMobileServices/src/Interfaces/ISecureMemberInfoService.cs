using System;
using System.Threading.Tasks;
using Mimeno.Product.Mobile.Models.Storage;

namespace Mimeno.Product.Mobile.Services.Interfaces
{
    public interface ISecureMemberInfoService
    {
        Task<SecureMemberInfo> Get(string memberId);
        Task Save(string memberId, SecureMemberInfo secureMemberInfo);
    }
}
