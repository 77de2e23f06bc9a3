// Stand-in for MvvmLight's Android ObservableAdapter and GetAdapter: a list adapter whose rows are the items of a
// list, each built by the given delegate, redrawn when an observable list changes.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Views;
using Android.Widget;

namespace GalaSoft.MvvmLight.Helpers
{
    public class ObservableAdapter<T> : BaseAdapter<T>
    {
        private IList<T> dataSource;

        public IList<T> DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is INotifyCollectionChanged old) old.CollectionChanged -= DataSourceCollectionChanged;
                dataSource = value;
                if (dataSource is INotifyCollectionChanged now) now.CollectionChanged += DataSourceCollectionChanged;
                NotifyDataSetChanged();
            }
        }

        /// <summary>Builds (or refills) the row view of an item: position, item, the view to reuse.</summary>
        public Func<int, T, View, View> GetTemplateDelegate { get; set; }

        public override int Count => dataSource?.Count ?? 0;

        public override T this[int position] => dataSource[position];

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent) =>
            GetTemplateDelegate?.Invoke(position, dataSource[position], convertView) ?? convertView;

        private void DataSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => NotifyDataSetChanged();

        protected override void Dispose(bool disposing)
        {
            if (disposing && dataSource is INotifyCollectionChanged old) old.CollectionChanged -= DataSourceCollectionChanged;
            base.Dispose(disposing);
        }
    }

    public static class ExtensionsAndroid
    {
        public static ObservableAdapter<T> GetAdapter<T>(this IList<T> list, Func<int, T, View, View> getTemplateDelegate) =>
            new ObservableAdapter<T> { DataSource = list, GetTemplateDelegate = getTemplateDelegate };
    }
}
