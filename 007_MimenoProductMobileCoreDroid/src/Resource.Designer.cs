#pragma warning disable 1591

namespace Mimeno.Product.Mobile.Core.Droid {
    
    
    /// <summary>
    ///  Fallback helper class for accsesing resoruces in a manner like how X.Android.Resources.Resource would work.
    ///  Useful in class library contexts.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
    public partial class Resource {
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
    }
}
#pragma warning restore 1591
