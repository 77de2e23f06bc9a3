// Stand-in for Java.Util (Mono.Android): Locale from .NET's culture.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Java.Util
{
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;
        Locale(CultureInfo culture) { this.culture = culture; }
        public static Locale Default => new Locale(CultureInfo.CurrentCulture);
        public string ToLanguageTag() => culture.Name;
        public override string ToString() => culture.Name.Replace('-', '_');
    }
}
