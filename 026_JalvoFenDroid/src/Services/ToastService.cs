/*
 * Shows short messages on the current activity. ShowTost posts a standard Android Toast on the UI
 * thread using the application context. The button overload inflates BottomButtonToast into a
 * FrameLayout and adds it to the activity's decor view. It fades in over 2 s, starts fading out at
 * 5 s and is removed by AnimationListener when the fade-out ends. The fields keep only the most
 * recent button toast's layout, parent and action, and Dismiss and the click handler read them
 * from there.
 */
using System;
using Android.Widget;
using JalvoFen.IOC;
using Autofac;
using JalvoFen.Droid.Utilities;
using JalvoFen.Interfaces;

namespace JalvoFen.Droid.Services
{
    public class ToastService : IToastService
    {
        private Action buttonAction;
        private global::Android.Widget.FrameLayout toastLayout;
        private global::Android.Views.ViewGroup parentViewGroup;

        public void ShowTost(string message)
        {
            // The activity holder is resolved from the container on each call, not injected.
            var activityService = IOCManager.Container.Resolve<ActivityService>();
            activityService.CurrentActivity.RunOnUiThread(() => Toast.MakeText(global::Android.App.Application.Context, message, ToastLength.Long).Show());
        }

        public void Show(string message, string backgroundHexColor, string textHexColor)
        {
            ShowTost(message);
        }

        public void Dismiss()
        {
            // Removes only the most recent button toast. Before the first button toast, both
            // fields are null.
            parentViewGroup.RemoveView(toastLayout);
        }

        public void Show(string message, string buttonText, Action buttonAction)
        {
            var activityService = IOCManager.Container.Resolve<ActivityService>();
            var localizationService = IOCManager.Container.Resolve<ILocalizationService>();

            activityService.CurrentActivity.RunOnUiThread(() =>
            {
                // Each call overwrites the stored action, so an older toast still on screen runs
                // the newest action when clicked.
                this.buttonAction = buttonAction;
                
                parentViewGroup = (global::Android.Views.ViewGroup)activityService.CurrentActivity.Window.DecorView;
                // The parent supplies layout parameters for inflation, but attachToRoot is false.
                // The view is attached later through toastLayout.
                var view = activityService.CurrentActivity.LayoutInflater.Inflate(Resource.Layout.BottomButtonToast, parentViewGroup, false);
                var textView = view.FindViewById<global::Android.Widget.TextView>(Resource.Id.buttonLayoutToastTextView);
                textView.Text = message;
                var learnMoreButton = view.FindViewById<global::Android.Widget.Button>(Resource.Id.buttonLayoutToastButton);
                learnMoreButton.Text = buttonText;
                learnMoreButton.Click += LearnMoreButton_Click;

                toastLayout = new global::Android.Widget.FrameLayout(activityService.CurrentActivity.BaseContext);
                var layoutParams = new global::Android.Widget.FrameLayout.LayoutParams(
                    global::Android.Widget.FrameLayout.LayoutParams.WrapContent, 
                    global::Android.Widget.FrameLayout.LayoutParams.WrapContent, 
                    global::Android.Views.GravityFlags.FillHorizontal | global::Android.Views.GravityFlags.Bottom);

                // When soft navigation keys are present, the toast is lifted 100 pixels from the
                // bottom edge.
                if (DeviceInformation.HasSoftNavigationKeys(activityService.CurrentActivity))
                {
                    layoutParams.SetMargins(0, 0, 0, 100);
                }

                toastLayout.LayoutParameters = layoutParams;
                

                // Fades from fully transparent to opaque over 2000 ms.
                global::Android.Views.Animations.Animation showAnimation = new global::Android.Views.Animations.AlphaAnimation(0f, 1f);
                showAnimation.Duration = 2000;
                
                var hideAnimation = new global::Android.Views.Animations.AlphaAnimation(1f, 0f);
                // The listener captures this call's parent and layout, so the right toast is
                // removed even if later calls overwrite the fields.
                var animationListener = new AnimationListener(parentViewGroup, toastLayout);
                hideAnimation.Duration = 2000;
                hideAnimation.SetAnimationListener(animationListener);

                toastLayout.AddView(view);
                parentViewGroup.AddView(toastLayout);
                toastLayout.StartAnimation(showAnimation);
                // Timeline: fade-in runs 0 to 2 s, the toast stays fully visible until the
                // fade-out starts at 5 s, and it is removed when the fade-out ends at about 7 s.
                toastLayout.PostDelayed(() =>
                {
                    toastLayout.StartAnimation(hideAnimation);
                }, 5000);
            });
        }

        private void LearnMoreButton_Click(object sender, EventArgs e)
        {
            // Runs whichever action the last Show stored. A null action passed to Show throws
            // here.
            buttonAction();
        }

        private class AnimationListener : Java.Lang.Object, global::Android.Views.Animations.Animation.IAnimationListener
        {
            global::Android.Views.ViewGroup parentViewGroup;
            global::Android.Views.View toastLayout;

            public AnimationListener(global::Android.Views.ViewGroup parentViewGroup, global::Android.Views.View toastLayout)
            {
                this.parentViewGroup = parentViewGroup;
                this.toastLayout = toastLayout;
            }

            public void OnAnimationEnd(global::Android.Views.Animations.Animation animation)
            {
                // Removal happens once the fade-out has fully played.
                parentViewGroup.RemoveView(toastLayout);
            }

            public void OnAnimationRepeat(global::Android.Views.Animations.Animation animation)
            {
            }

            public void OnAnimationStart(global::Android.Views.Animations.Animation animation)
            {
            }
        }
    }
}
