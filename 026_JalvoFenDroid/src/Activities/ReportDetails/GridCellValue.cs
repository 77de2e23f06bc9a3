/*
 * Holds what one grid cell shows: its text, two alert flags and an ellipse type, all set to empty,
 * false or OFF, so no field starts out null.
 */
using GalaSoft.MvvmLight;
using JalvoFen.Utilities;

namespace JalvoFen.Droid.Activities.ReportDetails
{
    public class GridCellValue 
    {
        public GridCellValue()
        {
            Value = string.Empty;
            IsInAlert = false;
            HasAlertConfigured = false;
            EllipseType = EllipseType.OFF;
        }

        public string Value { get; set; }
        public bool IsInAlert { get; set; }
        public bool HasAlertConfigured { get; set; }
        public EllipseType EllipseType { get; set; }
    }
}
