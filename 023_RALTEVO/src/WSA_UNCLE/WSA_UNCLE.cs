using System;
using System.Collections.Generic;
using System.Globalization;
using Xamarin.Forms;

namespace RALTEVO.WSA_UNCLE
{
    /// <summary>
    /// Which module firmware the tables are for ("ROCHIP-20" keeps the V value in tenths).
    /// </summary>
    public static class Config
    {
        public static string Version { get; set; } = "";
    }

    /// <summary>
    /// Puts the AppResources text of a key on a label, button, table or page.
    /// </summary>
    public static class SwL
    {
        public static void Action(Element element, string strKey)
        {
            string strText = AppResources.ResourceManager.GetString(strKey, AppResources.Culture) ?? strKey;
            switch (element)
            {
                case Label label: label.Text = strText; break;
                case Button button: button.Text = strText; break;
                case TableView table: if (table.Root != null) table.Root.Title = strText; break;
                case Page page: page.Title = strText; break;
            }
        }
    }

    public static class TypeExtensions
    {
        /// <summary>A control's value (a number or its text) as T; text that is not a number gives default(T).</summary>
        public static T ToType<T>(this object value)
        {
            try
            {
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                if (value is string str && double.TryParse(str, NumberStyles.Float, CultureInfo.InvariantCulture, out var d))
                    return (T)Convert.ChangeType(d, typeof(T), CultureInfo.InvariantCulture);
                return default(T);
            }
        }
    }
}

namespace RALTEVO.WSA_UNCLE.Model
{
    /// <summary>
    /// The user adjustment tables as one set of values: 5 boost (x1000), 6 fuel, 7 duty, 8 flat
    /// boost (x10) and its six switches, 9 the read-only values, the V value and the PWM bit groups.
    /// </summary>
    public class Value
    {
        public int Adjust5Idx00 { get; set; }
        public int Adjust5Idx01 { get; set; }
        public int Adjust5Idx02 { get; set; }
        public int Adjust5Idx03 { get; set; }
        public int Adjust5Idx04 { get; set; }
        public int Adjust5Idx05 { get; set; }
        public int Adjust5Idx06 { get; set; }
        public int Adjust5Idx07 { get; set; }
        public int Adjust5Idx08 { get; set; }
        public int Adjust5Idx09 { get; set; }
        public int Adjust5Idx0A { get; set; }
        public int Adjust5Idx0B { get; set; }
        public int Adjust5Idx0C { get; set; }
        public int Adjust5Idx0D { get; set; }
        public int Adjust6Idx00 { get; set; }
        public int Adjust6Idx01 { get; set; }
        public int Adjust6Idx02 { get; set; }
        public int Adjust6Idx03 { get; set; }
        public int Adjust6Idx04 { get; set; }
        public int Adjust6Idx05 { get; set; }
        public int Adjust6Idx06 { get; set; }
        public int Adjust6Idx07 { get; set; }
        public int Adjust6Idx08 { get; set; }
        public int Adjust6Idx09 { get; set; }
        public int Adjust6Idx0A { get; set; }
        public int Adjust6Idx0B { get; set; }
        public int Adjust6Idx0C { get; set; }
        public int Adjust6Idx0D { get; set; }
        public int Adjust7Idx00 { get; set; }
        public int Adjust7Idx01 { get; set; }
        public int Adjust7Idx02 { get; set; }
        public int Adjust7Idx03 { get; set; }
        public int Adjust7Idx04 { get; set; }
        public int Adjust7Idx05 { get; set; }
        public int Adjust7Idx06 { get; set; }
        public int Adjust7Idx07 { get; set; }
        public int Adjust7Idx08 { get; set; }
        public int Adjust7Idx09 { get; set; }
        public int Adjust7Idx0A { get; set; }
        public int Adjust7Idx0B { get; set; }
        public int Adjust7Idx0C { get; set; }
        public int Adjust7Idx0D { get; set; }
        public int Adjust8Idx00 { get; set; }
        public int Adjust8Idx01 { get; set; }
        public int Adjust8Idx02 { get; set; }
        public int Adjust8Idx03 { get; set; }
        public int Adjust8Idx04 { get; set; }
        public int Adjust8Idx05 { get; set; }
        public int Adjust8Idx06 { get; set; }
        public int Adjust9Idx00 { get; set; }
        public int Adjust9Idx01 { get; set; }
        public int Adjust9Idx02 { get; set; }
        public int Adjust9Idx03 { get; set; }
        public int Adjust9Idx04 { get; set; }
        public int Adjust9Idx05 { get; set; }
        public int Adjust9Idx06 { get; set; }
        public int Adjust9Idx07 { get; set; }
    }
}

namespace RALTEVO.WSA_UNCLE.Response
{
    /// <summary>
    /// The user adjustment tables as read back: one text per value, in the order of Model.Value.
    /// </summary>
    public class ValueResult
    {
        public IList<string> ValueList { get; set; } = new List<string>();
    }
}
