using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Autofac;
using Google.Android.Material.Tabs;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;

namespace JalvoFen.Droid.Activities.ReportList
{
	/// <summary>
	/// The content list screen: a search field over three tabs (all content, favourites, recents)
	/// that share this fragment's view model. The list is loaded the first time it is shown; the
	/// tabs come once it is there.
	/// </summary>
	public class ReportListFragment : BaseFragment
	{
		private EditText searchEditText;
		private ViewPager viewPager;
		private bool loading;

		public ReportListFragment()
		{
			FragmentName = "ReportList";
			ViewModel = IOCManager.Container.Resolve<ReportListViewModel>();
		}

		public ReportListViewModel ViewModel { get; private set; }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			FragmentView = inflater.Inflate(Resource.Layout.ReportListFragment, container, false);

			searchEditText = FragmentView.FindViewById<EditText>(Resource.Id.searchEditText);
			searchEditText.Hint = LocalizationService.Localize("SearchBarHint");
			searchEditText.TextChanged += (s, e) => ViewModel.Filter(searchEditText.Text);

			viewPager = FragmentView.FindViewById<ViewPager>(Resource.Id.reportListViewPager);
			return FragmentView;
		}

		public override async void OnResume()
		{
			base.OnResume();

			if (!loading)
			{
				loading = true;
				await ViewModel.Refresh();
				viewPager.Adapter = new ReportListTabAdapter(ChildFragmentManager, LocalizationService);
				FragmentView.FindViewById<TabLayout>(Resource.Id.reportListTabLayout).SetupWithViewPager(viewPager);
			}
			else if (viewPager.Adapter != null)
			{
				await ViewModel.UpdateFavorites();
			}
		}

		private class ReportListTabAdapter : FragmentPagerAdapter
		{
			private readonly ILocalizationService localizationService;

			public ReportListTabAdapter(FragmentManager fragmentManager, ILocalizationService localizationService) : base(fragmentManager)
			{
				this.localizationService = localizationService;
			}

			public override int Count => 3;

			public override Fragment GetItem(int position)
			{
				switch (position)
				{
					case 0:
						return new ReportListAllFragment();
					case 1:
						return new ReportListFavoriteFragment();
					default:
						return new RecentListFragment();
				}
			}

			public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
			{
				var key = position == 0 ? "ListSectionAll" : position == 1 ? "Favorites" : "ListSectionRecent";
				return new Java.Lang.String(localizationService.Localize(key));
			}
		}
	}
}
