// Stand-in for Rg.Plugins.Popup: popup pages kept in a stack over the app's pages (Appearing/Disappearing as on a device),
// each shown in a layer over the activity's window that takes the back key.
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public partial class PopupPage : ContentPage
    {
        public IPopupAnimation Animation { get; set; }

        /// <summary>A tap outside the popup's content: true lets the popup close.</summary>
        protected virtual bool OnBackgroundClicked() => true;

        /// <summary>The back key on the popup: false lets the popup close.</summary>
        protected override bool OnBackButtonPressed() => false;
    }
}

namespace Rg.Plugins.Popup.Animations
{
    public interface IPopupAnimation
    {
    }

    public enum MoveAnimationOptions
    {
        Center,
        Left,
        Right,
        Top,
        Bottom
    }

    public partial class ScaleAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }
        public MoveAnimationOptions PositionOut { get; set; }
        public double ScaleIn { get; set; } = 0.8;
        public double ScaleOut { get; set; } = 0.8;
        public uint DurationIn { get; set; } = 200;
        public uint DurationOut { get; set; } = 200;
        public Easing EasingIn { get; set; } = Easing.Linear;
        public Easing EasingOut { get; set; } = Easing.Linear;
    }
}

namespace Rg.Plugins.Popup.Services
{
    public partial interface IPopupNavigation
    {
        IReadOnlyList<PopupPage> PopupStack { get; }
        Task PushAsync(PopupPage page, bool animate = true);
        Task PopAllAsync(bool animate = true);
    }

    public static partial class PopupNavigation
    {
        public static IPopupNavigation Instance { get; } = new PopupNavigationImpl();
    }

    sealed partial class PopupNavigationImpl : IPopupNavigation
    {
        readonly List<PopupPage> stack = new List<PopupPage>();
        readonly Dictionary<PopupPage, PopupLayer> layers = new Dictionary<PopupPage, PopupLayer>();

        public IReadOnlyList<PopupPage> PopupStack => stack.ToArray();

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            if (page.Parent == null) page.Parent = Application.Current;
            stack.Add(page);
            // On screen, the popup has its platform (its alerts show).
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            layers[page] = PopupLayer.Show(page);
            return Task.CompletedTask;
        }

        public Task PopAllAsync(bool animate = true)
        {
            for (int i = stack.Count - 1; i >= 0; i--) Remove(stack[i]);
            return Task.CompletedTask;
        }

        internal void Remove(PopupPage page)
        {
            if (!stack.Remove(page)) return;
            if (layers.Remove(page, out var layer)) layer?.Close();
            page.SendDisappearing();
            if (page.Parent == Application.Current) page.Parent = null;
        }
    }
}

namespace Rg.Plugins.Popup.Extensions
{
    using Rg.Plugins.Popup.Services;

    public static partial class NavigationExtensions
    {
        public static Task PopAllPopupAsync(this INavigation sender, bool animate = true) => PopupNavigation.Instance.PopAllAsync(animate);
    }
}
