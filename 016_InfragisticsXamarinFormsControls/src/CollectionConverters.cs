using System;
using System.Globalization;
using Xamarin.Forms;

namespace Infragistics.XamarinForms.Controls.Charts
{
    /// <summary>
    /// Converts a string of marker type names ("Circle, Square") into a MarkerTypeCollection.
    /// </summary>
    public class MarkerTypeCollectionConverter : TypeConverter
    {
        public override bool CanConvertFrom(Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;
            MarkerTypeCollection collection = new MarkerTypeCollection();
            foreach (string name in value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                collection.Add((MarkerType)Enum.Parse(typeof(MarkerType), name.Trim(), true));
            }
            return collection;
        }
    }

    /// <summary>
    /// Converts a string of indexes ("0, 2") into an IndexCollection.
    /// </summary>
    public class IndexCollectionConverter : TypeConverter
    {
        public override bool CanConvertFrom(Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFromInvariantString(string value)
        {
            if (value == null)
                return null;
            IndexCollection collection = new IndexCollection();
            foreach (string index in value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                collection.Add(int.Parse(index, CultureInfo.InvariantCulture));
            }
            return collection;
        }
    }
}
