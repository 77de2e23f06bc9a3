/*
 * Pairs a report Row with a color code, both fixed at construction, and carries a separately
 * settable custom-color flag.
 */
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class SelectedItem
    {
        public SelectedItem(Row row, string colorCode)
        {
            this.Row = row;
            this.ColorCode = colorCode;
        }

        public bool HasCustomColor { get; set; }

        public Row Row { get; private set; }

        public string ColorCode { get; private set; }
    }
}
