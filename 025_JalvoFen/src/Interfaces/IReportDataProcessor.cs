/*
 * Declares turning server report columns, rows and information into display models.
 * UpdateSourceCultureInfo takes a thousands separator and a decimal symbol, and
 * ParseAndFormatValue returns a string paired with a double.
 */
using System.Collections.Generic;
using JalvoFen.ServerSchema;

namespace JalvoFen.Interfaces
{
    public interface IReportDataProcessor
    {
        List<Column> ProcessColumn(ICollection<string> columns);

        List<RowValue> ProcessRows(ICollection<ServerValue> values, bool hasMinMaxValues);

        string ProcessInformation(string information);

        void UpdateSourceCultureInfo(string thousandsSeparator, string decimalSymbol);

        System.Tuple<string,double> ParseAndFormatValue(string valueInSourceCultureFormat);
    }
}
