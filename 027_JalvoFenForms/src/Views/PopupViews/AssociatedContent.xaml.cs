/*
 * Shows a page listing content linked to an asset, with a search bar that filters the list through
 * the AssetDetailsViewModel. Rows use one of two templates built in SetupDataTemplates and handed
 * to a ContentTypeDataTemplateSelector. Whenever the view model reports a change to
 * AssociatedContentListFilter, the list's items are replaced on the main thread. Tapping a row
 * reads contentType from the item's JSON Data, defaulting to 1, and passes a ContentDefinition to
 * ShowContent. Typing filters the list and clearing the text resets it.
 */
using Newtonsoft.Json.Linq;
using JalvoFen.Forms.CustomControls;
using JalvoFen.Forms.SGStyle;
using JalvoFen.Model;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views.PopupViews
{	
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AssociatedContent : ContentPage
	{
        /// <summary>
        /// Row templates created by SetupDataTemplates and given to the list's template selector.
        /// </summary>
        DataTemplate contentDataTemplate;
        DataTemplate dashbaordDataTemplate;
        private AssetDetailsViewModel assetDetailsViewModel;

        public AssociatedContent(AssetDetailsViewModel assetDetailsViewModel)
		{
			InitializeComponent ();
            this.BindingContext = assetDetailsViewModel;
            this.assetDetailsViewModel = assetDetailsViewModel;
            // Must run before the selector is built below, because the selector takes these
            // template fields as they are at that moment.
            this.SetupDataTemplates();
            // This handler is where the code here refreshes the list after the view model filters
            // or resets.
            this.assetDetailsViewModel.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(assetDetailsViewModel_PropertyChanged);
            this.associatedMainList.ItemTemplate = new ContentTypeDataTemplateSelector()
            {
                ContentDataTemplate = contentDataTemplate,
                DashbaordDataTemplate = dashbaordDataTemplate
            };
            // Only Android and iOS get a custom search bar background; other platforms keep the
            // XAML value.
            if (Device.RuntimePlatform == Device.Android)
            {
                searchBar.BackgroundColor = Color.FromHex("#F3F4F5");
            }
            else if (Device.RuntimePlatform == Device.iOS)
            {
                searchBar.BackgroundColor = Color.FromHex("#F2F2F7");
            }
        }
        private void assetDetailsViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to any other property are ignored.
            if (e.PropertyName == "AssociatedContentListFilter")
            {
                // The list must be updated on the UI thread, and the view model may raise the
                // event from another thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    this.associatedMainList.ItemsSource = assetDetailsViewModel.AssociatedContentListFilter;
                });
            }
        }
        private void SetupDataTemplates()
        {
            // The factory runs once for each row, so every row gets its own image, label and
            // layout.
            contentDataTemplate = new DataTemplate(() =>
            {
                Image imageCell = new Image();
                Label contentNameCell = new Label();
                StackLayout verticalStackLayout = new StackLayout();
                // The label shows the Name property of the row's bound item.
                contentNameCell.SetBinding(Label.TextProperty, "Name");
                imageCell.Source = "ic_con.png";
                // Laid out horizontally, with the icon first and the name to its right.
                verticalStackLayout.Orientation = StackOrientation.Horizontal;
                verticalStackLayout.HorizontalOptions = LayoutOptions.Fill;
                verticalStackLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
                imageCell.HorizontalOptions = LayoutOptions.Start;
                imageCell.VerticalOptions = LayoutOptions.Center;
                contentNameCell.FontSize = 14;
                contentNameCell.TextColor = Color.Black;
                verticalStackLayout.Children.Add(imageCell);
                verticalStackLayout.Children.Add(contentNameCell);
                // Left margin of 10 units only.
                verticalStackLayout.Margin = new Thickness(10, 0, 0, 0);
                var viewCell = new ViewCell { View = verticalStackLayout };
                return viewCell;
            });

            // Same layout as the content template; only the icon differs.
            dashbaordDataTemplate = new DataTemplate(() =>
            {
                Image imageCell = new Image();
                Label contentNameCell = new Label();
                StackLayout verticalStackLayout = new StackLayout();
                contentNameCell.SetBinding(Label.TextProperty, "Name");
                imageCell.Source = "ic_dash.png";
                verticalStackLayout.Orientation = StackOrientation.Horizontal;
                verticalStackLayout.HorizontalOptions = LayoutOptions.Fill;
                verticalStackLayout.VerticalOptions = LayoutOptions.CenterAndExpand;
                imageCell.HorizontalOptions = LayoutOptions.Start;
                imageCell.VerticalOptions = LayoutOptions.Center;
                contentNameCell.FontSize = 14;
                contentNameCell.TextColor = Color.Black;
                verticalStackLayout.Children.Add(imageCell);
                verticalStackLayout.Children.Add(contentNameCell);
                verticalStackLayout.Margin = new Thickness(10, 0, 0, 0);
                var viewCell = new ViewCell { View = verticalStackLayout };
                return viewCell;
            });
        }
        // ItemTapped Event Handler
        void AssociatedList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ContentDefinition singleAssociatedContent = new ContentDefinition();
            // The tapped item is expected to be an AssociatedEntityResponse.
            JalvoFen.Model.AssociatedEntityResponse associatedContentViewModel =  e.Item as JalvoFen.Model.AssociatedEntityResponse;
            // Content type used when Data has no contentType token.
            int contentType = 1;
            // Data is turned into text and parsed as a JSON object, then contentType is looked up
            // at the top level. If Data is not a JSON object, JObject.Parse throws.
            if ((JObject.Parse(JObject.Parse(associatedContentViewModel.Data.ToString()).ToString()).SelectToken("contentType")) != null)
            {
                // For Data of {"contentType":3} this gives 3; a value that cannot be converted to
                // an int makes the cast throw.
                contentType = (int)(JObject.Parse(JObject.Parse(associatedContentViewModel.Data.ToString()).ToString()).SelectToken("contentType"));
            }
            singleAssociatedContent.FavoriteName = associatedContentViewModel.Name;
            // EntityId is stored as a string in ContentId.
            singleAssociatedContent.ContentId = associatedContentViewModel.EntityId.ToString();
            singleAssociatedContent.ContentType = contentType;
            this.assetDetailsViewModel.ShowContent(singleAssociatedContent);
        }

        private void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any non-empty text, even one character, filters the list.
            if (!string.IsNullOrEmpty(e.NewTextValue) && assetDetailsViewModel != null)
            {
                string fileterParameter = e.NewTextValue;
                this.assetDetailsViewModel.FilterAssociatedContent(fileterParameter);
            }
            // Null or empty text resets the filter; both branches below call ResetFilter, so the
            // old text length does not change the result.
            if (string.IsNullOrEmpty(e.NewTextValue) && assetDetailsViewModel != null)
            {
                if (e.OldTextValue != null && e.OldTextValue.Length > 1)
                {
                    this.assetDetailsViewModel.ResetFilter();
                }
                else
                {
                    this.assetDetailsViewModel.ResetFilter();
                }
            }
        }
    }
}
