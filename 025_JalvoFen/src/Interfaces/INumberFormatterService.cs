/*
 * Declares formatting a double as a string, optionally with an explicit number of decimals.
 */
namespace JalvoFen.Interfaces
{
    public interface INumberFormatterService
    {
        string FormatNumber(double numberToFormat);
        string FormatNumber(double numberToFormat,int numberOfDecimals);
    }
}
