/*
 * Compares an AlertType's enum name with a string ordinally, ignoring case, so "col" matches COL.
 */
using System;

namespace JalvoFen.ServerSchema
{
    public static class AlertTypeExtensionMethods
    {
        public static bool EqualsIgnoreCase(this AlertType alertType, string value)
        {
            return alertType.ToString().Equals(value, StringComparison.OrdinalIgnoreCase);
        }
    }
}
