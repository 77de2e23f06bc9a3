/*
 * Declares incrementing, reading as an integer, and clearing a session count.
 */
namespace JalvoFen.Interfaces
{
    public interface IUsageStatisticsService
    {
        void IncrementSessionCount();

        int RetrieveSessionCount();

        void ClearStatistics();
    }
}
