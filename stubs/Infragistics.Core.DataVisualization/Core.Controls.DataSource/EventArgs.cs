// Stand-in: the data source's event arguments (the events say what changed; their arguments carry nothing the files read).
using System;

namespace Infragistics.Core.Controls.DataSource
{
    public class DataSourceSchemaChangedEventArgs : EventArgs
    {
    }

    public class DataSourceDataProviderSchemaChangedEventArgs : EventArgs
    {
    }

    public class DataSourceRowExpansionChangedEventArgs : EventArgs
    {
    }
}
