using Android.Runtime;
using System;

namespace IO.Intercom.Android.Sdk.Articles
{
	/// <summary>
	/// <para>Listener interface for article web events </para><para>Java docs for <c>io.intercom.android.sdk.articles.ArticleWebViewListener</c></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/intercom/android/sdk/articles/ArticleWebViewListener", "", "IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker")]
	public interface IArticleWebViewListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
	{

		/// <summary>
		/// <para>Called when an article fails to load, as its not available. </para>
		/// <para>Java docs for <c>ArticleWebViewListener.articleNotFound()</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("articleNotFound", "()V", "GetArticleNotFoundHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Droid.SDK.Base")]
		void ArticleNotFound ();

		/// <summary>
		/// <para>Called when an article finishes loading successfully. </para>
		/// <para>Java docs for <c>ArticleWebViewListener.onArticleFinishedLoading()</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("onArticleFinishedLoading", "()V", "GetOnArticleFinishedLoadingHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnArticleFinishedLoading ();

		/// <summary>
		/// <para>Called when an error occurs and the article can't load. </para>
		/// <para>Java docs for <c>ArticleWebViewListener.onArticleLoadingError()</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("onArticleLoadingError", "()V", "GetOnArticleLoadingErrorHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnArticleLoadingError ();

		/// <summary>
		/// <para>Called when an article starts loading. </para>
		/// <para>Java docs for <c>ArticleWebViewListener.onArticleStartedLoading()</c></para>
		/// </summary>
		[global::Android.Runtime.Register ("onArticleStartedLoading", "()V", "GetOnArticleStartedLoadingHandler:IO.Intercom.Android.Sdk.Articles.IArticleWebViewListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnArticleStartedLoading ();

	}
}
