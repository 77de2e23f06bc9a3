/*
 * Contract holding the selected asset, its child list and the full asset list, selecting an asset
 * by FQN and listing an asset's child locations.
 */
using System.Collections.ObjectModel;
using JalvoFen.Model;

namespace JalvoFen.Interfaces
{
    public interface IAssetSelectionService
    {
        AssetValue SelectedAsset { get; set; }
        ObservableCollection<AssetValue> SelectedAssetChildList { get; set; }
        ObservableCollection<AssetValue> AssetList { get; set; }
        void SelectAsset(string assetFqn);
        ObservableCollection<AssetValue> GetChildLocations(AssetValue selectedItem);
    }
}
