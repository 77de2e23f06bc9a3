namespace Mimeno.Product.Mobile.Core.Droid
{
    public partial class Resource
    {
        public partial class Color
        {
            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Color()
            {
            }
        }
    }
}
