using System;
using Android.Runtime;

namespace IO.Intercom.Android.Sdk.Blocks {
	// Metadata.xml XPath interface reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/interface[@name='ImageClickListener']"
	[Register ("io/intercom/android/sdk/blocks/ImageClickListener", "", "IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker")]
	public interface IImageClickListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='io.intercom.android.sdk.blocks']/interface[@name='ImageClickListener']/method[@name='onImageClicked' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.widget.ImageView'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("onImageClicked", "(Ljava/lang/String;Ljava/lang/String;Landroid/widget/ImageView;II)V", "GetOnImageClicked_Ljava_lang_String_Ljava_lang_String_Landroid_widget_ImageView_IIHandler:IO.Intercom.Android.Sdk.Blocks.IImageClickListenerInvoker, Intercom.Droid.SDK.Base")]
		void OnImageClicked (string p0, string p1, global::Android.Widget.ImageView p2, int p3, int p4);

	}
}
