// Stand-in for Rg.Plugins.Popup: what JalvoFen's Forms pages use (the static PushAsync/PopAsync of 1.x, closing the top popup, the background animation flag).
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;

namespace Rg.Plugins.Popup.Services
{
    public partial interface IPopupNavigation
    {
        Task PopAsync(bool animate = true);
    }

    public static partial class PopupNavigation
    {
        public static Task PushAsync(PopupPage page, bool animate = true) => Instance.PushAsync(page, animate);

        public static Task PopAsync(bool animate = true) => Instance.PopAsync(animate);
    }

    sealed partial class PopupNavigationImpl
    {
        /// <summary>Closes the popup on top, if any.</summary>
        public Task PopAsync(bool animate = true)
        {
            if (stack.Count > 0) Remove(stack[stack.Count - 1]);
            return Task.CompletedTask;
        }
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public partial class ScaleAnimation
    {
        public bool HasBackgroundAnimation { get; set; } = true;
    }
}
