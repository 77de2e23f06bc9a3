/*
 * Turns raw report strings from the server into display values. Column headers become formatted
 * times and dates, a localized null label, a dash, or stay as given. Row values and their min, max
 * and percentage fields are parsed with a per-instance source culture and then passed to the
 * number formatter. Information text has its custom link markup rewritten into HTML anchors. The
 * source culture is shared state, so UpdateSourceCultureInfo must run before ProcessRows whenever
 * server numbers use separators other than the invariant ones.
 */
using Newtonsoft.Json;
using JalvoFen.Interfaces;
using JalvoFen.ServerSchema;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace JalvoFen.Services
{
    public class ReportDataProcessor : IReportDataProcessor
    {
        /// <summary>
        /// Both patterns need a four-digit year, which may be negative, month 01-12, day 01-31, a
        /// 24-hour time and a trailing Z. The first also requires a fractional-seconds part, and
        /// the second rejects one. Neither checks the day against its month, so an impossible day
        /// passes here and is rejected later by DateTime.TryParse.
        /// </summary>
        private static Regex iso8601RegexWithMilliseconds = new Regex(@"^(-?[0-9]{4})-(1[0-2]|0[1-9])-(3[0-1]|0[1-9]|[1-2][0-9])T(2[0-3]|[0-1][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)[zZ]$");
        private static Regex iso8601RegexNoMilliseconds = new Regex(@"^(-?[0-9]{4})-(1[0-2]|0[1-9])-(3[0-1]|0[1-9]|[1-2][0-9])T(2[0-3]|[0-1][0-9]):([0-5][0-9]):([0-5][0-9])[zZ]$");

        private INumberFormatterService numberFormatterService;
        private IDateFormatterService dateFormatterService;
        private ILocalizationService localizationService;
        /// <summary>
        /// A clone of the invariant culture, because InvariantCulture itself is read-only and its
        /// separators could not be replaced in UpdateSourceCultureInfo.
        /// </summary>
        private CultureInfo sourceCustomCultureInfo;

        public ReportDataProcessor(INumberFormatterService numberFormatterService, IDateFormatterService dateFormatterService, ILocalizationService localizationService)
        {
            this.numberFormatterService = numberFormatterService;
            this.dateFormatterService = dateFormatterService;
            this.localizationService = localizationService;
            this.sourceCustomCultureInfo = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        }

        /// <summary>
        /// Returns one Column per input, in input order, and an empty list for a null collection.
        /// Only text that matches an ISO pattern gets date formatting; any other text keeps its raw
        /// value as both names.
        /// </summary>
        public List<Column> ProcessColumn(ICollection<string> columns)
        {
            List<Column> processedColumns = new List<Column>();

            if (columns != null)
            {
                foreach (string column in columns)
                {
                    Column processedColumn = new Column { RawName = column };
                    processedColumn.FormattedShortName = column;
                    processedColumn.FormattedLongName = column;
                    // DateTime.MinValue marks a column that is not a date, and it stays unless the
                    // date branch replaces it.
                    processedColumn.DateTimeValue = DateTime.MinValue;

                    if (string.IsNullOrEmpty(column))
                    {
                        processedColumn.FormattedShortName = "-";
                        processedColumn.FormattedLongName = "-";
                    }
                    else if (string.Compare(column, "NULL", StringComparison.CurrentCultureIgnoreCase) == 0)
                    {
                        string formattedColumn = this.localizationService.Localize("StringTagNullCategory");
                        processedColumn.FormattedShortName = formattedColumn;
                        processedColumn.FormattedLongName = formattedColumn;
                    }
                    else
                    {
                        DateTimeInfo dateTimeInfo = ParseAndFormatDateTime(column);
                        if (dateTimeInfo != null)
                        {
                            processedColumn.FormattedShortName = dateTimeInfo.FormattedTime;
                            processedColumn.FormattedLongName = dateTimeInfo.FormattedDateTime;
                            processedColumn.DateTimeValue = dateTimeInfo.DateTimeValue;
                        }
                    }

                    processedColumns.Add(processedColumn);
                }
            }

            return processedColumns;
        }

        /// <summary>
        /// Rewrites "!&lt;target##label&gt;!" as an anchor with href target and text label. The
        /// Split keeps at most two parts, so a later "##" stays in the label. RemoveEmptyEntries
        /// drops an empty target, which leaves one part, so that markup stays unchanged. Replace
        /// swaps every identical occurrence in the first pass, so later duplicate matches find
        /// nothing left to replace.
        /// </summary>
        private static string ProcessUrlsWithSpecialJalvoFenFormat(string information)
        {
            MatchCollection matches;
            Regex regex = new Regex(@"!<(.*?)##(.*?)>!", RegexOptions.Singleline);
            matches = regex.Matches(information);

            foreach (var m in matches)
            {
                string[] urlAndDisplayString = m.ToString().Replace("!<", string.Empty).Replace(">!", string.Empty).Split(new string[] { "##" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (urlAndDisplayString.Count() == 2)
                {
                    string hrefHtml = string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}\">{1}</a>", urlAndDisplayString[0].Trim(), urlAndDisplayString[1]);
                    information = information.Replace(m.ToString(), hrefHtml);
                }
            }

            return information;
        }

        private static string ProcessJumptoLinks(string information)
        {
            // "!#" and "#!" are used for jump to link processing.
            MatchCollection matches;
            // Matches "!#prop=value##text#!", with each part taken up to its first delimiter.
            // Markup without both "=" and "##" stays as it is.
            Regex regex = new Regex(@"!#(.*?)=(.*?)##(.*?)#!", RegexOptions.Singleline);
            matches = regex.Matches(information);
            foreach (var m in matches)
            {
                string[] jumpPropertyValueText = m.ToString().Replace("!#", string.Empty).Replace("#!", string.Empty).Split(new string[] { "##" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (jumpPropertyValueText.Count() == 2)
                {
                    string[] propertyValue = jumpPropertyValueText[0].Split(new string[] { "=" }, 2, StringSplitOptions.RemoveEmptyEntries);

                    if (propertyValue.Count() == 2)
                    {
                        string url = string.Format(CultureInfo.InvariantCulture, "sgapp://{0}/{1}", propertyValue[0], propertyValue[1]);
                        url = WebUtility.UrlEncode(url);
                        url = string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}\">{1}</a>", url, jumpPropertyValueText[1]);
                        information = information.Replace(m.ToString(), url);
                    }
                }
            }

            return information;
        }

        /// <summary>
        /// Builds one RowValue per ServerValue, and an empty list for null input. Min and max are
        /// parsed only when hasMinMaxValues is set. For the two percentage fields only the number
        /// is kept, and it is NaN when the text is empty or not numeric.
        /// </summary>
        public List<RowValue> ProcessRows(ICollection<ServerValue> values, bool hasMinMaxValues)
        {
            List<RowValue> processedRows = new List<RowValue>();

            if (values != null)
            {
                foreach (ServerValue value in values)
                {
                    var valueInformation = ParseAndFormatValue(value.Value);
                    RowValue processedValue = new RowValue()
                    {
                        RawValue = value.Value,
                        FormattedValue = valueInformation.Item1,
                        NumberValue = valueInformation.Item2,
                    };

                    if (hasMinMaxValues)
                    {
                        var minInformation = ParseAndFormatValue(value.Min);

                        processedValue.MinRawValue = value.Min;
                        processedValue.MinFormattedValue = minInformation.Item1;
                        processedValue.MinNumberValue = minInformation.Item2;

                        var maxInformation = ParseAndFormatValue(value.Max);

                        processedValue.MaxRawValue = value.Max;
                        processedValue.MaxFormattedValue = maxInformation.Item1;
                        processedValue.MaxNumberValue = maxInformation.Item2;
                    }

                    var percentInformation = ParseAndFormatValue(value.Percentage);
                    processedValue.Percentage = percentInformation.Item2;

                    var percentCumulative = ParseAndFormatValue(value.PercentageCumulative);
                    processedValue.PercentCumulative = percentCumulative.Item2;

                    processedRows.Add(processedValue);
                }
            }

            return processedRows;
        }

        public string ProcessInformation(string information)
        {
            if (information != null)
            {
                information = ProcessJumptoLinks(information);
                information = ProcessUrlsWithSpecialJalvoFenFormat(information);
            }

            return information;
        }

        /// <summary>
        /// Changes the shared culture, so it affects every later ParseAndFormatValue call. A null
        /// argument makes the NumberFormatInfo setter throw.
        /// </summary>
        public void UpdateSourceCultureInfo(string thousandsSeparator, string decimalSymbol)
        {
            this.sourceCustomCultureInfo.NumberFormat.NumberDecimalSeparator = decimalSymbol;
            this.sourceCustomCultureInfo.NumberFormat.NumberGroupSeparator = thousandsSeparator;
        }

        /// <summary>
        /// First tries NumberStyles.Number, which allows group separators but no exponent, then
        /// Float, which allows an exponent but no group separators. With group "." and decimal ",",
        /// "1.234,5" gives 1234.5 on the first try, and "1,5E3" gives 1500 only on the second.
        /// Empty input returns ("-", NaN). Text that is not a number returns the raw text with NaN.
        /// </summary>
        public virtual Tuple<string, double> ParseAndFormatValue(string valueInSourceCultureFormat)
        {
            double value = double.NaN;

            string formattedValue = valueInSourceCultureFormat;

            if (string.IsNullOrEmpty(valueInSourceCultureFormat))
            {
                formattedValue = "-";
            }
            else if (double.TryParse(valueInSourceCultureFormat, NumberStyles.Number, this.sourceCustomCultureInfo, out value) || double.TryParse(valueInSourceCultureFormat, NumberStyles.Float, this.sourceCustomCultureInfo, out value))
            {
                formattedValue = this.numberFormatterService.FormatNumber(value);
            }
            else
            {
                // A failed TryParse leaves the out value at 0, so NaN is set again here to mark
                // the value as not numeric.
                value = double.NaN;
            }

            return new Tuple<string, double>(formattedValue, value);
        }

        public virtual DateTimeInfo ParseAndFormatDateTime(string dateToParse)
        {
            if (!string.IsNullOrEmpty(dateToParse))
            {
                // The regex gate keeps other formats that DateTime.TryParse would accept, such as
                // plain numbers or local dates, from being treated as date columns.
                if (ReportDataProcessor.iso8601RegexWithMilliseconds.IsMatch(dateToParse) || ReportDataProcessor.iso8601RegexNoMilliseconds.IsMatch(dateToParse))
                {
                    DateTime dateTimeParsed;
                    if (DateTime.TryParse(dateToParse, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out dateTimeParsed))
                    {
                        // The patterns require Z, so the value is forced to UTC before both
                        // formatter calls. Note the constructor takes the long date string before
                        // the short time string.
                        dateTimeParsed = DateTime.SpecifyKind(dateTimeParsed, DateTimeKind.Utc);
                        string formattedTime = this.dateFormatterService.GetFormattedTime(dateTimeParsed);
                        string formattedDate = this.dateFormatterService.GetFormattedDateTime(dateTimeParsed);
                        return new DateTimeInfo(dateTimeParsed, formattedDate, formattedTime);
                    }
                }
            }

            // Null means "not a date"; ProcessColumn then keeps the raw text.
            return null;
        }
    }
}
