using Xamarin.Forms;

namespace JalvoFen.Forms.CustomBehavior
{
    /// <summary>
    /// Searches as the user types: each text change runs the search bar's SearchCommand with the
    /// new text.
    /// </summary>
    public class TextChangedBehavior : Behavior<SearchBar>
    {
        protected override void OnAttachedTo(SearchBar bindable)
        {
            base.OnAttachedTo(bindable);
            bindable.TextChanged += SearchBar_TextChanged;
        }

        protected override void OnDetachingFrom(SearchBar bindable)
        {
            bindable.TextChanged -= SearchBar_TextChanged;
            base.OnDetachingFrom(bindable);
        }

        private static void SearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            var searchBar = (SearchBar)sender;
            if (searchBar.SearchCommand != null && searchBar.SearchCommand.CanExecute(e.NewTextValue))
            {
                searchBar.SearchCommand.Execute(e.NewTextValue);
            }
        }
    }
}
