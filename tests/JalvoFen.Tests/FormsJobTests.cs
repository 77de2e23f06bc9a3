using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Messaging;
using Infragistics.XamarinForms.Controls.Charts;
using JalvoFen.Droid.Services;
using JalvoFen.Forms;
using JalvoFen.Forms.Views;
using JalvoFen.Forms.Views.PopupViews;
using JalvoFen.Interfaces;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.ListViewModel;
using JalvoFen.ViewModel.TALDATRA;
using Newtonsoft.Json.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using static JalvoFen.Tests.Host;

namespace JalvoFen.Tests
{
    /// <summary>
    /// One test per job of the Forms pages, used on the UI thread of the Android app, which shows each page (opened
    /// through its INativePage) as a screen of its own, against the local server.
    /// </summary>
    [Collection("app")]
    public class FormsJobTests
    {
        private readonly Host host;

        public FormsJobTests(Host host)
        {
            this.host = host;
        }

        private static INativePage Pages => Get<INativePage>();

        /// <summary>The Forms page on the screen on top (none when the screen on top shows no Forms page).</summary>
        private static Page Top => (Get<ActivityService>().CurrentActivity as FormsAppCompatActivity)?.VisiblePages().LastOrDefault();

        [Fact]
        public async Task AssetSearchFindsStarsAndOpensAnAsset()
        {
            using var app = new DroidApp(host);
            await OnUi(async () =>
            {
                var page = new AssetSearch();
                var list = page.FindByName<ListView>("AssetsList");
                await Until(() => list.ItemsSource != null);
                var searchBar = page.FindByName<SearchBar>("searchBar");
                searchBar.Text = "boil";
                searchBar.OnSearchButtonPressed();
                await Until(() => ((AssetSearchViewModel)page.BindingContext).CurrentFilter == "boil" && ((IList)list.ItemsSource).Count == 1);
                var cell = Cell(list, 0);
                Tap(Descendants(cell.View).OfType<ToggleButton>().Single());
                list.NotifyRowTapped(0, cell);
                await Until(() => Top is AssetDetailsPage && Get<IMostRecentlyUsedService>().MostRecentReportsList.RecentItems.FirstOrDefault()?.Id == "0d5e2c8a-4b71-4f3e-9a26-b18c7e5f3a90");
            });

            Assert.Equal("Boiler 1", ((AssetDetailsViewModel)Top.BindingContext).AssetItem.Name);
            Assert.Contains((await Get<IFavoriteReportsService>().GetFavorites()).FavoritesItems, f => f.Id == "0d5e2c8a-4b71-4f3e-9a26-b18c7e5f3a90" && f.Type == FavoriteType.Asset);
        }

        [Fact]
        public async Task AssetSearchRefreshedToNoAssetsTakesTypedText()
        {
            var assets = (JArray)host.Server.Data["assets"];
            var seeded = assets.ToList();
            using var app = new DroidApp(host);
            try
            {
                await OnUi(async () =>
                {
                    var page = new AssetSearch();
                    var list = page.FindByName<ListView>("AssetsList");
                    await Until(() => list.ItemsSource != null);
                    assets.Clear();
                    await ((AssetSearchViewModel)page.BindingContext).RefreshAssetsData();
                    var empty = page.FindByName<Label>("EmptyAssets");
                    await Until(() => empty.IsVisible);
                    page.FindByName<SearchBar>("searchBar").Text = "boil";
                    Assert.True(empty.IsVisible);
                });
            }
            finally
            {
                assets.Clear();
                seeded.ForEach(assets.Add);
            }
        }

        [Fact]
        public async Task AssetDetailsShowStatusBoardEfficiencyInfoAndLinkedContent()
        {
            using var app = new DroidApp(host);
            var asset = (await Get<IDataAccessService>().GetAllAssets()).Values.Single();
            var values = host.Server.Data["tags"].Single(t => (string)t["Fqn"] == "North.Boiler1.Temperature")["values"];
            var logged = values.Select(v => (double)v["value"]);
            // The status board starts at local midnight: early in the day, the seeded values move after it.
            foreach (var value in values)
                value["minutesAgo"] = (double)value["minutesAgo"] * Math.Min(1, DateTime.Now.TimeOfDay.TotalMinutes / 60);
            await OnUi(async () =>
            {
                Pages.XamarinFormPageNativeNavigation(asset, new ObservableCollection<AssetValue>());
                await Until(() => Top is AssetDetailsPage);
                var page = (AssetDetailsPage)Top;
                var details = (AssetDetailsViewModel)page.BindingContext;
                await Until(() => Descendants(page).OfType<XamDataChart>().Any() && details.OEEAvailability > 0 && details.AlertsCount == "2");

                // The status board: the analog tag's trend drawn from its values, the state tag as its last value only.
                var area = (AreaSeries)Descendants(page).OfType<XamDataChart>().Single().Series.Single();
                Assert.Equal(logged, ((IEnumerable<TALDATRATagValue>)area.ItemsSource).Select(v => v.Value));
                Assert.Contains(Descendants(page).OfType<Label>(), l => l.Text == "Running");
                Assert.Equal(0.66, details.OEE, 3);

                Tap(Descendants(page).OfType<ContentView>().Single(v => v.AutomationId == "TopInfoIcon"));
                await Until(() => Top is AssetInfoPage);
                Assert.Contains(Descendants(Top).OfType<Label>(), l => l.Text == "Boiler 1");
                Pages.DissmissCurrentViewController();
                await Until(() => Top == page);

                // Linked content opens from the card's list, and from the full list (searched) behind it.
                var list = Descendants(page).OfType<ListView>().Single();
                await Until(() => ((IList)list.ItemsSource)?.Count > 0);
                var row = ((IList)list.ItemsSource).Cast<AssociatedEntityResponse>().ToList().FindIndex(c => c.Name == "Line 1 overview");
                list.NotifyRowTapped(row, Cell(list, row));
                await Until(() => Get<ICurrentlySelectedService>().Report?.Name1 == "Line 1 overview");
                Get<ICurrentlySelectedService>().Report = null;
                details.ShowAssociatedContentCommand.Execute(null);
                await Until(() => Top is AssociatedContent);
                var associated = (AssociatedContent)Top;
                var all = associated.FindByName<ListView>("associatedMainList");
                associated.FindByName<SearchBar>("searchBar").Text = "line";
                await Until(() => ((IList)all.ItemsSource)?.Count == 1);
                all.NotifyRowTapped(0, Cell(all, 0));
                await Until(() => Get<ICurrentlySelectedService>().Report?.Name1 == "Line 1 overview");
            });
        }

        [Fact]
        public async Task SearchTagsOpensTheTickedTagsAsContent()
        {
            using var app = new DroidApp(host);
            await OnUi(async () =>
            {
                Pages.XamarinFormSearchTagsPageNavigation(new List<string>(), null, ContentType.Tag, DisplayName: "Boiler tags");
                await Until(() => Top is SearchTags);
                var page = Top;
                var list = page.FindByName<ListView>("TagsListView");
                await Until(() => ((IList)list.ItemsSource)?.Count == 4);
                page.FindByName<SearchBar>("searchBar").Text = "Boiler1";
                await Until(() => ((IList)list.ItemsSource)?.Count == 1);
                list.NotifyRowTapped(0, Cell(list, 0));
                Tap(Tappable(page, "Add"));
                await Until(() => Get<ICurrentlySelectedService>().Report?.Name1 == "Boiler tags");
            });

            Assert.Equal(new[] { "North.Boiler1.Temperature" }, Get<ICurrentlySelectedService>().Report.CustomTagFQNs);
        }

        [Fact]
        public async Task SaveContentStoresItsNameAssetAndSharing()
        {
            using var app = new DroidApp(host);
            // The content screen the page is opened from.
            Get<ICurrentlySelectedService>().Setup();
            Get<ICurrentlySelectedService>().TALDATRADataService.CurrentContentDetails = new TALDATRAContentDetails();
            var upsert = new ContentUpsert();
            upsert.upsert.LayoutInfo.TagDetails.Add(new TagDetail { TagName = "North.Boiler1.Temperature" });
            var added = new TaskCompletionSource<bool>();
            Messenger.Default.Register<MessengerMessage>(added, m => added.TrySetResult(m == MessengerMessage.NewContentAdded));
            await OnUi(async () =>
            {
                Pages.XamarinFormSaveContentPageNavigation(null, upsert, new List<string> { "/North Plant" });
                await Until(() => Top is SaveContent);
                var page = Top;
                page.FindByName<Entry>("saveContentName").Text = "Boiler watch";
                page.FindByName<SearchBar>("assetSearchBar").Text = "Boil";
                var assets = page.FindByName<ListView>("AssetListView");
                await Until(() => ((IList)assets.ItemsSource)?.Count == 1);
                assets.NotifyRowTapped(0, Cell(assets, 0));
                page.FindByName<Picker>("pickerSharing").SelectedIndex = 1;
                Tap(Tappable(page, ((SaveContentViewModel)page.BindingContext).SaveContentButton));
                Assert.True(await added.Task);
            });
            Messenger.Default.Unregister(added);

            var saved = host.Server.Data["content"].Single(c => (string)c["ReportNameLine1"] == "Boiler watch");
            saved.Remove();
            Assert.Equal(new[] { "0d5e2c8a-4b71-4f3e-9a26-b18c7e5f3a90", "/North Plant", "74" }, new[] { "AssetId", "Location", "SharedMode" }.Select(k => (string)saved[k]));
        }

        [Fact]
        public async Task MultiTagAlertIsBuiltEditedSavedAndDeleted()
        {
            using var app = new DroidApp(host);
            await OnUi(async () =>
            {
                Pages.XamarinFormAddMultiTagAlertPageNavigation(ContentType.Alert, new List<string> { "North.Boiler1.Temperature", "North.Pump1.State" }, new MultiTagAlert());
                await Until(() => Top is AddMultiTagAlert);
                var page = Top;
                var alert = (AddMultiTagAlertViewModel)page.BindingContext;
                var list = page.FindByName<ListView>("TagsListView");
                await Until(() => alert.isViewVisiable && list.ItemsSource != null);
                Descendants(Cell(list, 0).View).OfType<Button>().Single(b => b.Text == "Edit").SendClicked();
                await Until(() => Top is EditTagAlert);
                var edit = Top;
                edit.FindByName<Picker>("assetSharing").SelectedItem = alert.Operations.Single(o => o.OperatorAcronym == "gt");
                Descendants(edit).OfType<Entry>().First().Text = "90";
                Descendants(edit).OfType<Button>().Single(b => b.Command == alert.UpdateTagsCommand).SendClicked();
                await Until(() => Top == page);
                Tap(Descendants(page).OfType<ContentView>().Single(v => v.Content is Image && v.GestureRecognizers.OfType<TapGestureRecognizer>().All(g => g.Command == null)));
                Tap(Tappable(PopupNavigation.Instance.PopupStack.Last(), alert.PopUpSave));
                await Until(() => Top is SaveMultiTagAlert);
                var save = Top;
                Assert.True(save.FindByName<Entry>("saveContentName").IsEnabled);
                save.FindByName<Entry>("saveContentName").Text = "Boiler and pump";
                Descendants(save).OfType<Button>().Single(b => b.Text == alert.AlertSave).SendClicked();
            });
            // Saved, it is in the alert list shown next.
            app.WaitFor("] Boiler and pump | /North Plant");
            var saved = host.Server.Data["multiTagAlerts"].Single(a => (string)a["Name"] == "Boiler and pump");
            Assert.Equal(new[] { "gt 90", "eq 0.0" }, saved["alertSettings"].Select(s => (string)s["Operator"] + " " + (string)s["Value"]));

            // Found by its name in the alert list, it is deleted there.
            app.Send("type searchEditText Boiler and pump");
            app.WaitFor("[0] Boiler and pump");
            app.Send("longtap alertListView:0");
            app.Send("tap Delete alert");
            app.Send("tap Continue");
            await Until(() => !host.Server.Data["multiTagAlerts"].Any(a => (string)a["Name"] == "Boiler and pump"));
        }

        /// <summary>Runs the steps on the UI thread, as the user's taps are.</summary>
        private static Task OnUi(Func<Task> steps)
        {
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Device.BeginInvokeOnMainThread(async () =>
            {
                try { await steps(); done.SetResult(true); }
                catch (Exception e) { done.SetException(e); }
            });
            return done.Task.WaitAsync(TimeSpan.FromSeconds(60));
        }

        /// <summary>Lets the UI thread and the server work until the condition holds.</summary>
        private static async Task Until(Func<bool> condition)
        {
            for (var i = 0; !condition(); i++)
            {
                if (i == 3000) throw new TimeoutException();
                await Task.Delay(20);
            }
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

        /// <summary>The row's cell as the list makes it from its template.</summary>
        private static ViewCell Cell(ListView list, int row)
        {
            var item = ((IList)list.ItemsSource)[row];
            var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
            var cell = (ViewCell)template.CreateContent();
            cell.BindingContext = item;
            cell.Parent = list;
            return cell;
        }

        /// <summary>The innermost view that takes taps and shows the text.</summary>
        private static View Tappable(Element root, string text) =>
            Descendants(root).OfType<View>().Last(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && Descendants(v).OfType<Label>().Any(l => l.Text == text));

        private static void Tap(View view)
        {
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
            {
                tap.SendTapped(view);
            }
        }
    }
}
