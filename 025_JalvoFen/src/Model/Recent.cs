/*
 * Builds a recent-items entry from a report view model, a favorite or another entry. Each
 * constructor takes id, name and description from its source and sets the type and favorite flag
 * in its own way.
 */
using JalvoFen.Model;
using JalvoFen.ViewModel;
using System.Collections.ObjectModel;

namespace JalvoFen.Model
{
    public class Recent
    {
        public string Id { get; set; }
        
        public AssetValue Asset { get; set; } = new AssetValue();

        public string Name { get; set; }

        public string Description { get; set; }

        public ObservableCollection<AssetValue> ChildItems { get; set; } = new ObservableCollection<AssetValue>();

        public FavoriteType Type { get; set; }

        public bool IsFavorite { get; set; }

        // Constructors

        public Recent() { }

        /// <summary>
        /// Report entries take the report id and the two name fields, and Type keeps its enum
        /// default.
        /// </summary>
        public Recent(ReportViewModel reportViewModel)
        {
            Id = reportViewModel.ReportInfoModel.ReportId;
            Name = reportViewModel.Name1;
            Description = reportViewModel.Name2;
            IsFavorite = reportViewModel.IsFavorite;
        }

        /// <summary>
        /// A favorite always becomes a favorite Asset entry.
        /// </summary>
        public Recent(Favorite favorite)
        {
            Id = favorite.Id;
            Name = favorite.Name;
            Description = favorite.Description;
            Type = FavoriteType.Asset;
            IsFavorite = true;
        }

        /// <summary>
        /// IsFavorite is set to true whatever the source holds, and ChildItems refers to the same
        /// collection instance as the source, so a change to one shows in the other.
        /// </summary>
        public Recent(Recent item)
        {
            Id = item.Id;
            Name = item.Name;
            Description = item.Description;
            Type = item.Type;
            IsFavorite = true;
            this.Asset = item.Asset;
            ChildItems = item.ChildItems;
        }
    }
}
