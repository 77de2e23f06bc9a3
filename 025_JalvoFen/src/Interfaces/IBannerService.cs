/*
 * Contract to create banner data, get the latest banner and update one.
 */
using System.Threading.Tasks;
using JalvoFen.Model;

namespace JalvoFen.Interfaces
{
    public interface IBannerService
    {
        Task CreateBannerData();
        Task<Banner> ShowLatestBanner();
        Task UpdateBanner(Banner banner);
    }
}
