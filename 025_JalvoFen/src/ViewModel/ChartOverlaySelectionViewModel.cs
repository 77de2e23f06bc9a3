/*
 * Turns the comments, events and alarms passed in into one time-ordered list of overlay view
 * models and decides where to go next. A single item opens its detail directly, several call back
 * to show a selection screen, and none does nothing. The callbacks given to OpenOverlays are
 * stored and reused by OpenOverlayDetails, so OpenOverlays must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using GalaSoft.MvvmLight.Views;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using JalvoFen.Model;
using JalvoFen.ServerSchema;
using Event = JalvoFen.ServerSchema.Event;

namespace JalvoFen.ViewModel
{
    public class ChartOverlaySelectionViewModel : BaseViewModel
    {
        #region Fields

        private readonly INavigationService navigationService;
        private readonly IAnalytics analyticsService;
        /// <summary>
        /// Set by OpenOverlays and invoked by OpenOverlayDetails for event items, so it stays null
        /// until OpenOverlays has run.
        /// </summary>
        private Action<EventViewModel> openEventDetails;
        private Action openSelectionScreen;

        #endregion        

        #region Properties

        public List<IChartOverlayViewModel> ChartOverlayViewModels { get; set; } = new List<IChartOverlayViewModel>();

        #endregion

        #region Constructor / destructor

        public ChartOverlaySelectionViewModel(INavigationService navigationService, IAnalytics analyticsService)
        {
            this.navigationService = navigationService;
            this.analyticsService = analyticsService;
        }

        /// <summary>
        /// New items are appended to whatever ChartOverlayViewModels already holds, so calling this
        /// twice on one instance keeps both batches.
        /// </summary>
        public void OpenOverlays(IEnumerable<Comment> comments, IEnumerable<Event> events,
            IEnumerable<Alarm> alarms, Action<EventViewModel> openEventDetails, Action openSelectionScreen)
        {
            this.openEventDetails = openEventDetails;
            this.openSelectionScreen = openSelectionScreen;

            foreach (var comment in comments)
            {
                // Comments are built directly through their parameterless constructor, while
                // events and alarms are resolved from the container and initialized. IsPrivate is
                // true only when SharedMode is exactly "Private"; any other value, including null,
                // gives false.
                var commentViewModel = new CommentViewModel
                {
                    Id = comment.Id,
                    CommentText = comment.Text,
                    FQN = comment.FQN,
                    SelectedTagDisplayName = comment.TagDisplayName,
                    TimeStampUTC = comment.Time,
                    IsExistingComment = true,
                    IsPrivate = comment.SharedMode == "Private" ? true : false,
                    SelectedLocation = comment.Location,
                    UserName = comment.UserName,
                    UserEmail = comment.UserEmail
                };
                ChartOverlayViewModels.Add(commentViewModel);
            }

            foreach (var evnt in events)
            {
                var eventViewModel = IOCManager.Container.Resolve<EventViewModel>();
                eventViewModel.Initialize(evnt);
                ChartOverlayViewModels.Add(eventViewModel);
            }

            foreach (var alarm in alarms)
            {
                var eventViewModel = IOCManager.Container.Resolve<EventViewModel>();
                eventViewModel.Initialize(alarm);
                ChartOverlayViewModels.Add(eventViewModel);
            }

            // OrderBy is stable, so items with equal timestamps keep their insertion order:
            // comments, then events, then alarms.
            ChartOverlayViewModels = ChartOverlayViewModels.OrderBy(c => c.Timestamp).ToList();

            if (ChartOverlayViewModels.Count == 1)
            {
                OpenOverlayDetails(ChartOverlayViewModels[0]);
            }
            else if (ChartOverlayViewModels.Count > 1)
            {
                this.openSelectionScreen();
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Comments navigate to the "Comments" page with the view model as parameter. Events go to
        /// the stored callback. Any other overlay type is ignored.
        /// </summary>
        public void OpenOverlayDetails(IChartOverlayViewModel viewModel)
        {
            if (viewModel is CommentViewModel)
            {
                analyticsService.TrackEvent("OpenComment");
                navigationService.NavigateTo("Comments", viewModel);
            }
            else if (viewModel is EventViewModel eventViewModel)
            {
                analyticsService.TrackEvent("OpenEvent");
                openEventDetails(eventViewModel);
            }
        }

        #endregion
    }
}
