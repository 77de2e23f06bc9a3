/*
 * Part of the asset details page: it builds two list-cell templates that differ only in their
 * icon, turns a tapped associated-entity row into a content request for the view model, and
 * toggles the status board between short and full display before redrawing it. The templates are
 * stored in the fields contentDataTemplate and dashbaordDataTemplate. The toggle keeps the page
 * flag IsShowLessModeEnabled and the view model's show-less and show-more flags in step.
 */
using Autofac;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using JalvoFen.Model;
using JalvoFen.ViewModel.TALDATRA;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalvoFen.Forms.Views
{
    public partial class AssetDetailsPage : ContentPage
    {
        /// <summary>
        /// Bind the data template
        /// </summary>
        private void SetupDataTemplates()
        {
            // Each cell is a horizontal row with an icon on the left and a label bound to the
            // item's Name property. The factory runs once per cell, so every row gets its own
            // controls.
            contentDataTemplate = new DataTemplate(() =>
            {
                Image glanceIcon = new Image { };
                Label contenName = new Label
                {
                };
                StackLayout stackLayoutDisplay = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                glanceIcon,
                contenName
                    }
                };
                glanceIcon.Source = "ic_con.png";
                contenName.SetBinding(Label.TextProperty, "Name");
                glanceIcon.HorizontalOptions = LayoutOptions.Start;
                glanceIcon.VerticalOptions = LayoutOptions.Center;
                // The style is looked up in the page's Resources each time a cell is created, so
                // the key statusBoardShortDisplayLabel must already exist there when the list
                // builds its rows.
                contenName.Style = (Style)Resources["statusBoardShortDisplayLabel"];
                stackLayoutDisplay.Margin = new Thickness(0, 0, 0, 0);
                return new ViewCell
                {
                    View = stackLayoutDisplay
                };
            });

            // Same layout and bindings as the content template above; only the icon file differs.
            dashbaordDataTemplate = new DataTemplate(() =>
            {
                Image glanceIcon = new Image { };
                Label contenName = new Label
                {
                };
                StackLayout stackLayoutDisplay = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Fill,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    Children =
                    {
                glanceIcon,
                contenName
                    }
                };
                glanceIcon.Source = "ic_dash.png";
                contenName.SetBinding(Label.TextProperty, "Name");
                glanceIcon.HorizontalOptions = LayoutOptions.Start;
                glanceIcon.VerticalOptions = LayoutOptions.Center;
                contenName.Style = (Style)Resources["statusBoardShortDisplayLabel"];
                stackLayoutDisplay.Margin = new Thickness(0, 0, 0, 0);
                return new ViewCell
                {
                    View = stackLayoutDisplay
                };
            });
        }

        /// <summary>
        /// Navigation From Associated List to SubContents
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AssociatedList_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            ContentDefinition contentDefinition = new ContentDefinition();
            AssociatedEntityResponse associatedEntityResponse = e.Item as AssociatedEntityResponse;
            // Falls back to content type 1 when the item's Data carries no contentType token.
            int contentType = 1;
            // Data is turned into text and parsed as a JSON object. SelectToken returns null when
            // the path is absent, which leaves the default in place.
            if (JObject.Parse(JObject.Parse(associatedEntityResponse.Data.ToString()).ToString()).SelectToken("contentType") != null)
            {
                // The token is cast to int, so Data such as {"contentType":3} yields 3.
                contentType = (int)JObject.Parse(JObject.Parse(associatedEntityResponse.Data.ToString()).ToString()).SelectToken("contentType");
            }

            // The row's name becomes the favorite name, and the entity id is stored as a string.
            contentDefinition.FavoriteName = associatedEntityResponse.Name;
            contentDefinition.ContentId = associatedEntityResponse.EntityId.ToString();
            contentDefinition.ContentType = contentType;
            assetDetailsViewModel.ShowContent(contentDefinition);
        }

        /// <summary>
        /// More button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void StatusBoardMoreButton_Clicked(object sender, EventArgs e)
        {
            var imageSender = (Image)sender;
            // Each click flips the mode. Show-less mode switches to show-more and the reverse, and
            // the view model's two flags are always set opposite to each other.
            if (IsShowLessModeEnabled)
            {
                IsShowLessModeEnabled = false;
                assetDetailsViewModel.IsStatusBoardShowLess = false;
                assetDetailsViewModel.IsStatusBoardShowMore = true;
            }
            else
            {
                IsShowLessModeEnabled = true;
                assetDetailsViewModel.IsStatusBoardShowLess = true;
                assetDetailsViewModel.IsStatusBoardShowMore = false;
            }
            // Redraws only after every flag is updated, so the board is built for the new mode.
            DrawStatusBoard();
        }

        async void OnStatusBoardCard_Tapped(object sender, EventArgs e)
        {
        }

    }
}
