/*
 * Wraps a list of TagSuggest items for a multi-select view: each tag becomes an ItemsMultiSelectVm
 * in ItemMultiSource, and the chosen ones are kept in ItemsSelected. Setting ItemSelect adds a tag
 * to the selection and setting ItemRemove takes one out, each raising change notices for the
 * selection and for the property set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using JalvoFen.Model;

namespace JalvoFen.ViewModel.ListViewModel
{
    public class MultiSelectViewModel : INotifyPropertyChanged
    {
        //领域
        private List<TagSuggest> itemList;
        private ItemsMultiSelectVm itemSelect;
        private ItemsMultiSelectVm itemRemove;
        private ObservableCollection<ItemsMultiSelectVm> itemsSelected;
        private ObservableCollection<ItemsMultiSelectVm> itemMultiSource;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both collections must exist before RefreshData runs, since it adds to ItemMultiSource;
        /// items must not be null, as the foreach would throw.
        /// </summary>
        public MultiSelectViewModel(List<TagSuggest> items)
        {
            itemList = items;
            ItemMultiSource = new ObservableCollection<ItemsMultiSelectVm>();
            ItemsSelected = new ObservableCollection<ItemsMultiSelectVm>();
            RefreshData();
        }

        public ItemsMultiSelectVm ItemSelect
        {
            get { return itemSelect; }
            set
            {
                itemSelect = value;
                // Appends the picked tag unless it is null or already present.
                if (value != null && !ItemsSelected.Contains(value))
                    ItemsSelected.Add(value);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemsSelected"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemSelect"));
            }
        }

        public ItemsMultiSelectVm ItemRemove
        {
            get { return itemRemove; }
            set
            {
                itemRemove = value;
                // Removing null or a tag not in the selection just returns false, so the notices
                // below still fire with nothing changed.
                ItemsSelected.Remove(value);
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemsSelected"));
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemRemove"));
            }
        }

        public ObservableCollection<ItemsMultiSelectVm> ItemsSelected
        {
            get { return itemsSelected; }
            set
            {
                // Assigning the same collection again is ignored.
                if (itemsSelected == value)
                    return;

                itemsSelected = value;
            }
        }

        public ObservableCollection<ItemsMultiSelectVm> ItemMultiSource
        {
            get { return itemMultiSource; }
            set
            {
                if (itemMultiSource == value)
                    return;

                itemMultiSource = value;
               PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ItemMultiSource"));
            }
        }

        /// <summary>
        /// Builds one view model per tag in list order, numbering Index from zero, so tags A, B, C
        /// get 0, 1, 2. It appends without clearing, so the indexes only match positions when the
        /// source starts empty, as in the constructor.
        /// </summary>
        private void RefreshData()
        {
            int i = 0;
            foreach (var item in this.itemList)
            {
                ItemsMultiSelectVm vm = new ItemsMultiSelectVm(item);
                vm.Index = i;
                this.ItemMultiSource.Add(vm);

                i++;
            }

            
        }
    }
}
