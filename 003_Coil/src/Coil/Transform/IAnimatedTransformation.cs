using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Coil.Transform {
	// Metadata.xml XPath interface reference: path="/api/package[@name='coil.transform']/interface[@name='AnimatedTransformation']"
	[global::Android.Runtime.Register ("coil/transform/AnimatedTransformation", "", "Coil.Transform.IAnimatedTransformationInvoker")]
	public interface IAnimatedTransformation : IJavaObject, IJavaPeerable {

		// Metadata.xml XPath method reference: path="/api/package[@name='coil.transform']/interface[@name='AnimatedTransformation']/method[@name='transform' and count(parameter)=1 and parameter[1][@type='android.graphics.Canvas']]"
		[Register ("transform", "(Landroid/graphics/Canvas;)Lcoil/transform/PixelOpacity;", "GetTransform_Landroid_graphics_Canvas_Handler:Coil.Transform.IAnimatedTransformationInvoker, Coil.Gif")]
		global::Coil.Transform.PixelOpacity? Transform (global::Android.Graphics.Canvas? canvas);

	}
}
