using System.Collections.ObjectModel;
using JalvoFen.Forms.Views;
using JalvoFen.Model;

namespace JalvoFen.Droid
{
    public partial class NativePageItem
    {
        partial void ShowAssetDetails(AssetValue assetItem, ObservableCollection<AssetValue> childLocations)
        {
            Show(new AssetDetailsPage(assetItem, childLocations));
        }
    }
}
