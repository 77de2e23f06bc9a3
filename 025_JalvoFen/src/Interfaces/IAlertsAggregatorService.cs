using System.Collections.Generic;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    /// <summary>
    /// Groups tag alerts by row and column.
    /// </summary>
    public interface IAlertsAggregatorService
    {
        /// <summary>
        /// Splits a list of tag alerts into lists of separate rows. Each sublist can have multiple alerts for columns.
        /// </summary>
        /// <param name="alerts">List of tag alerts</param>
        List<Alert> GroupByRowAndColumn(List<Alert> alerts);
    }
}
