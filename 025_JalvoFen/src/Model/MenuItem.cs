/*
 * Pairs a menu item's string id with the title shown for it.
 */
namespace JalvoFen.Model
{
    public class MenuItem
    {
        public string MenuItemId { get; set; }

        public string MenuItemTitle { get; set; }
    }
}
