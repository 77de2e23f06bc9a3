/*
 * Extends a WebView with three bindable properties, a string Uri and two view models, and holds
 * one string callback that other code can set, fire and clear. RegisterAction stores the callback,
 * InvokeAction passes data to it, and Cleanup drops it. Only one callback is held at a time, so a
 * second registration replaces the first.
 */
using JalvoFen.ViewModel;
using JalvoFen.ViewModel.TALDATRA;
using System;
using Xamarin.Forms;

namespace JalvoFen.Forms.CustomControls
{
	public class AssetCardMapWebView : WebView
    {
        /// <summary>
        /// Registered as "Uri" with a null default, so it stays null until something sets or binds
        /// it.
        /// </summary>
        public static readonly BindableProperty UriProperty = BindableProperty.Create(
                               propertyName: "Uri",
                                returnType: typeof(string),
                                declaringType: typeof(AssetCardMapWebView),
                                defaultValue: default(string));

        /// <summary>
        /// default(object) is null, so the view model is unset until bound.
        /// </summary>
        public static readonly BindableProperty AssetDetailsViewModelProperty = BindableProperty.Create(
                                propertyName: "AssetDetailsViewModel",
                                returnType: typeof(AssetDetailsViewModel),
                                declaringType: typeof(AssetCardMapWebView),
                                defaultValue: default(object));

        public static readonly BindableProperty AssetCardMapViewModelProperty = BindableProperty.Create(
                               propertyName: "AssetCardMapViewModel",
                               returnType: typeof(AssetCardMapViewModel),
                               declaringType: typeof(AssetCardMapWebView),
                               defaultValue: default(object));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }

        public AssetCardMapViewModel assetCardMapViewModel
        {
            get { return (AssetCardMapViewModel)GetValue(AssetCardMapViewModelProperty); }
            set { SetValue(AssetCardMapViewModelProperty, value); }
        }

        public AssetDetailsViewModel AssetDetailsViewModel
        {
            get { return (AssetDetailsViewModel)GetValue(AssetDetailsViewModelProperty); }
            set { SetValue(AssetDetailsViewModelProperty, value); }
        }

        //instance variable to hold the callback
        private Action<string> action;

        //function to register the action
        public void RegisterAction(Action<string> callback)
        {
            // Overwrites any earlier callback rather than adding to it.
            action = callback;

        }

        //function to remove the action
        public void Cleanup()
        {
            // After this, InvokeAction does nothing until RegisterAction is called again.
            action = null;

        }

        //function to invoke the action
        public void InvokeAction(string data)
        {
            // A missing callback or null data ends the call quietly, so the callback never
            // receives null.
            if (action == null || data == null)
            {
                return;

            }
            action.Invoke(data);
        }
    }
}
