using JalvoFen.Model;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace JalvoFen.Forms
{
    /// <summary>
    /// Picks the cell of an associated content item: the dashboard one for a dashboard (its data's
    /// contentType), the content one for anything else.
    /// </summary>
    public class ContentTypeDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate ContentDataTemplate { get; set; }

        public DataTemplate DashbaordDataTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var data = (item as AssociatedEntityResponse)?.Data;
            var contentType = data == null ? null : JObject.Parse(data.ToString()).SelectToken("contentType");
            return contentType?.Type == JTokenType.Integer && (int)contentType == (int)ContentType.Dashboard ? DashbaordDataTemplate : ContentDataTemplate;
        }
    }
}
