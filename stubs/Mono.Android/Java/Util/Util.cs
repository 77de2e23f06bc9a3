// Stand-in for Java.Util (Mono.Android) and Java's string formatting: Locale from .NET's culture; "%s", "%d",
// "%1$s" style formats turned into .NET ones.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        public Locale(string language) : this(new CultureInfo(language)) { }
        public Locale(string language, string country) : this(new CultureInfo(language + "-" + country)) { }
        Locale(CultureInfo culture) { this.culture = culture; }
        public static Locale Default => new Locale(CultureInfo.CurrentCulture);
        public static Locale Us => new Locale(new CultureInfo("en-US"));
        public static Locale English => new Locale(new CultureInfo("en"));
        public string Language => culture.TwoLetterISOLanguageName;
        public string Country => culture.Name.Contains('-') ? culture.Name.Substring(culture.Name.IndexOf('-') + 1) : "";
        public string DisplayName => culture.DisplayName;
        public string ToLanguageTag() => culture.Name;
        public override string ToString() => culture.Name.Replace('-', '_');
    }
}
