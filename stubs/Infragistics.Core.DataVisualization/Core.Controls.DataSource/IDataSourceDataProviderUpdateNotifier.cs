// Stand-in: what a data provider tells of its item changes (the data source or the data-series adapter listens).
namespace Infragistics.Core.Controls.DataSource
{
    public interface IDataSourceDataProviderUpdateNotifier : ISupportsDataChangeNotifications
    {
    }
}
