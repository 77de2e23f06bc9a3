// Stand-in for Xamarin.Forms' Android renderer base classes: a renderer holds its Forms element and its native
// Android view and hears the element's property changes; Platform creates renderers from the ExportRenderer
// registrations. Nothing is drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Runtime;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement) { OldElement = oldElement; NewElement = newElement; }
        public TElement NewElement { get; }
        public TElement OldElement { get; }
    }

    public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
    {
        public VisualElementChangedEventArgs(VisualElement oldElement, VisualElement newElement) : base(oldElement, newElement) { }
    }

    public partial interface IVisualElementRenderer : IRegisterable, IDisposable
    {
        VisualElementTracker Tracker { get; }
        AView View { get; }
        void SetElement(VisualElement element);
    }

    public class VisualElementTracker : IDisposable
    {
        public VisualElementTracker(IVisualElementRenderer renderer) { }
        public void UpdateLayout() { }
        public void Dispose() { }
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Widget.FrameLayout, IVisualElementRenderer where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context) { Tracker = new VisualElementTracker(this); }
        protected VisualElementRenderer() : this(Forms.Context) { }

        public TElement Element { get; private set; }
        public VisualElementTracker Tracker { get; }
        public AView View => this;
        public event EventHandler<VisualElementChangedEventArgs> ElementChanged;
        public event EventHandler<ElementChangedEventArgs<TElement>> ElementChangedGeneric;

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null) old.PropertyChanged -= OnElementPropertyChanged;
            Element = element;
            if (element != null) { element.PropertyChanged += OnElementPropertyChanged; Platform.SetRenderer(element, this); }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
            ElementChanged?.Invoke(this, new VisualElementChangedEventArgs(old, element));
        }

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e) => ElementChangedGeneric?.Invoke(this, e);
        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e) { }
        protected virtual void UpdateBackgroundColor() { }
        protected override void Dispose(bool disposing) { if (disposing && Element != null) Element.PropertyChanged -= OnElementPropertyChanged; base.Dispose(disposing); }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context) { }
        protected ViewRenderer() { }
        public TNativeView Control { get; private set; }
        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null) RemoveView(Control);
            Control = control;
            if (control != null) AddView(control);
        }
    }

    public class ViewRenderer : ViewRenderer<View, AView>
    {
        public ViewRenderer(Context context) : base(context) { }
    }

    public class EntryRenderer : ViewRenderer<Entry, global::Android.Widget.EditText>
    {
        public EntryRenderer() { }
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            if (e.NewElement != null && Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }

    public class EditorRenderer : ViewRenderer<Editor, global::Android.Widget.EditText>
    {
        public EditorRenderer() { }
        protected override void OnElementChanged(ElementChangedEventArgs<Editor> e)
        {
            if (e.NewElement != null && Control == null) SetNativeControl(new global::Android.Widget.EditText(Context));
            base.OnElementChanged(e);
        }
    }

    public class LabelRenderer : ViewRenderer<Label, global::Android.Widget.TextView>
    {
        public LabelRenderer() { }
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            if (e.NewElement != null && Control == null) SetNativeControl(new global::Android.Widget.TextView(Context));
            base.OnElementChanged(e);
        }
    }

    public class SearchBarRenderer : ViewRenderer<SearchBar, global::Android.Widget.SearchView>
    {
        public SearchBarRenderer() { }
        protected override void OnElementChanged(ElementChangedEventArgs<SearchBar> e)
        {
            if (e.NewElement != null && Control == null) SetNativeControl(new global::Android.Widget.SearchView(Context));
            base.OnElementChanged(e);
        }
    }

    public class BoxRenderer : VisualElementRenderer<BoxView>
    {
        public BoxRenderer(Context context) : base(context) { }
    }

    sealed class DefaultRenderer : VisualElementRenderer<VisualElement>
    {
        public DefaultRenderer(Context context) : base(context) { }
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty = BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), null);

        public static void SetRenderer(VisualElement bindable, IVisualElementRenderer value) => bindable.SetValue(RendererProperty, value);

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context) ?? new DefaultRenderer(context);
            renderer.SetElement(element);
            return renderer;
        }

        [Obsolete("CreateRenderer(VisualElement) is obsolete as of version 2.5. Please use CreateRendererWithContext(VisualElement, Context) instead.")]
        public static IVisualElementRenderer CreateRenderer(VisualElement element) => CreateRendererWithContext(element, Forms.Context);
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) =>
            new global::Android.Graphics.Color((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
    }
}
