using System.ComponentModel;
using JalvoFen.Model;
using Xamarin.Forms;

namespace JalvoFen.ViewModel.ListViewModel
{
    /// <summary>
    /// One search suggestion in a list where several can be ticked.
    /// </summary>
    public class ItemsMultiSelectVm : INotifyPropertyChanged
    {
        private bool isSelected;
        private string iconName = "unchecked_box";
        private Color itemBackground = Color.Transparent;

        public ItemsMultiSelectVm(TagSuggest tagSuggestItem)
        {
            TagSuggestItem = tagSuggestItem;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public TagSuggest TagSuggestItem { get; private set; }

        public int Index { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            set { isSelected = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected))); }
        }

        public string IconName
        {
            get => iconName;
            set { iconName = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IconName))); }
        }

        public Color ItemBackground
        {
            get => itemBackground;
            set { itemBackground = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ItemBackground))); }
        }
    }
}
