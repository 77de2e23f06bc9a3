using System.IO;
using System.Threading.Tasks;
using JalvoFen.Interfaces;
using JalvoFen.Services;
using Xunit;
using static JalvoFen.Tests.Host;

namespace JalvoFen.Tests
{
    /// <summary>The jobs that the Android head does not reach in the host, through the app's services against the local server.</summary>
    [Collection("app")]
    public class JobTests
    {
        [Fact]
        public async Task OfflineTheEncryptedCacheIsUsed()
        {
            var data = Get<IDataAccessService>();
            await data.RetrieveReportList();
            var connectivity = Get<Connectivity>();
            connectivity.Online = false;
            try
            {
                var cached = await data.RetrieveReportList();
                Assert.Equal(DataAccessState.LoadedCachedData, cached.DataAccessState);
                Assert.Equal(4, cached.Data.Reports.Count);
            }
            finally
            {
                connectivity.Online = true;
            }

            Assert.DoesNotContain("Line 1 overview", File.ReadAllText(Path.Combine(Host.Folder, "ReportList")));
        }
    }
}
