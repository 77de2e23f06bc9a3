using System.Collections.Generic;
using Autofac;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.ViewModel;
using Xamarin.Forms;

namespace JalvoFen.Forms.ViewModel
{
    /// <summary>
    /// The first-use tour: one card (an image) per part of the app, with the text of the card
    /// shown.
    /// </summary>
    public class FirstUserXpCardsViewModel : BaseViewModel
    {
        private int currentIndex;

        public FirstUserXpCardsViewModel()
        {
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();
            Items = new List<FirstUserXpCard>
            {
                new FirstUserXpCard("first_xp_content", localizationService.Localize("ContentListScreenTitle")),
                new FirstUserXpCard("first_xp_assets", localizationService.Localize("AssetsMenuTitle")),
                new FirstUserXpCard("first_xp_alerts", localizationService.Localize("AlertsScreenTitle"))
            };
        }

        public List<FirstUserXpCard> Items { get; private set; }

        public int CurrentIndex
        {
            get => currentIndex;
            set
            {
                currentIndex = value;
                RaisePropertyChangedEvent(nameof(CurrentIndex));
                RaisePropertyChangedEvent(nameof(CurrentImageText));
            }
        }

        public string CurrentImageText => CurrentIndex >= 0 && CurrentIndex < Items.Count ? Items[CurrentIndex].Text : string.Empty;
    }

    public class FirstUserXpCard
    {
        public FirstUserXpCard(string image, string text)
        {
            Source = ImageSource.FromFile(image);
            Text = text;
        }

        public ImageSource Source { get; private set; }

        public string Text { get; private set; }
    }
}
