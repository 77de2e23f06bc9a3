/*
 * Holds the asset list and selection state that callers set, and turns a selection into
 * navigation. SelectAsset finds an asset by name in SelectedAssetChildList, then GetChildLocations
 * derives its direct children from the location paths in AssetList. Both go to the native page
 * navigator.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;

namespace JalvoFen.Services
{
    public class AssetSelectionService : IAssetSelectionService
    {
        #region Properties
        private INativePage nativeNavigationService;

        public AssetValue SelectedAsset { get; set; }

        public ObservableCollection<AssetValue> SelectedAssetChildList { get; set; }

        public ObservableCollection<AssetValue> AssetList { get; set; }

        #endregion
        #region Constructor
        public AssetSelectionService(INativePage nativeNavigationService)
        {
            this.nativeNavigationService = nativeNavigationService;
        }
        #endregion
        #region Methods
        /// <summary>
        /// Perform Asset selection
        /// </summary>
        public void SelectAsset(string assetFqn)
        {
            AssetValue assetValue = null;
            if (SelectedAssetChildList != null)
            {
                // Names are compared ignoring case, and the loop never breaks, so the last match
                // wins when names repeat.
                foreach (var selecteditemFromList in SelectedAssetChildList)
                {
                    if (String.Compare(selecteditemFromList.Name, assetFqn, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        assetValue = selecteditemFromList;
                    }
                }
            }

            // Nothing happens if the child list is null or no name matches.
            if (assetValue != null)
            {
                var chilLocations = this.GetChildLocations(assetValue);
                this.nativeNavigationService.XamarinFormPageNativeNavigation(assetValue, chilLocations);
            }
        }
        /// <summary>
        /// Gets the child locations of the selected asset
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        public ObservableCollection<AssetValue> GetChildLocations(AssetValue selectedItem)
        {
            var childLocations = new ObservableCollection<AssetValue>();
            // Returns an empty collection when AssetList or the selected item is null.
            if (this.AssetList != null && selectedItem != null)
            {
                foreach (var assetValue in this.AssetList)
                {
                    // StartsWith with a closing slash is a prefix test on whole segments, whether or not
                    // the location ends with a slash; the root ("//") matches none. EndsWith leaves out the
                    // item itself.
                    if (assetValue.Location != null && assetValue.Location.StartsWith("/" + selectedItem.Location.Trim('/') + "/", StringComparison.Ordinal) && !assetValue.Location.EndsWith(selectedItem.Location))
                    {
                        var arrayOfLocation = assetValue.Location.Split('/');
                        var selectedItemLocation = selectedItem.Location.Split('/');
                        // A direct child has exactly one more path segment. For example,
                        // "/Plant/Line1" splits into 3 parts and "/Plant/Line1/Pump" into 4, so
                        // the latter is added, while "/Plant/Line1/Pump/Valve" with 5 is not.
                        if (arrayOfLocation.Length == selectedItemLocation.Length + 1)
                        {
                            childLocations.Add(assetValue);
                        }
                    }
                    else if (assetValue.Location != null && string.Compare(selectedItem.Location, "/", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        var splitList = assetValue.Location.Trim('/', ' ').Split('/');
                        if (splitList.Length == 1 && !string.IsNullOrEmpty(splitList[0]))
                        {
                            childLocations.Add(assetValue);
                        }
                    }
                }
            }
            return childLocations;
        }
        #endregion
    }
}
