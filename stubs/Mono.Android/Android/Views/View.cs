// Stand-in for Android.Views.View and ViewGroup (Mono.Android): views keep their properties, children and layout
// parameters and raise click, long-click, touch and focus events; nothing is drawn on a screen.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public partial interface IViewParent : IJavaObject
    {
    }

    public interface IViewManager : IJavaObject
    {
        void AddView(View view, ViewGroup.LayoutParams @params);
        void RemoveView(View view);
        void UpdateViewLayout(View view, ViewGroup.LayoutParams @params);
    }

    public partial class View : Java.Lang.Object, Drawable.ICallback
    {
        public const int NoId = -1;
        Context context;
        IOnClickListener clickListener;
        IOnLongClickListener longClickListener;
        IOnTouchListener touchListener;
        IOnFocusChangeListener focusListener;
        ViewStates visibility;
        bool enabled = true;
        bool focused;
        Handler handler;
        int width, height, measuredWidth, measuredHeight;

        public View(Context context) { this.context = context; }
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context => context;
        public Android.Content.Res.Resources Resources => (context ?? Android.App.Application.Context)?.Resources ?? Android.Content.Res.Resources.System;
        public virtual int Id { get; set; } = NoId;
        public virtual ViewStates Visibility { get => visibility; set { visibility = value; } }
        public virtual bool Enabled { get => enabled; set => enabled = value; }
        public bool Clickable { get; set; }
        public bool Focusable { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public string ContentDescription { get; set; }
        public IViewParent Parent { get; internal set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public Drawable Background { get; set; }
        public int BackgroundColor { get; private set; }
        public float Alpha { get; set; } = 1;
        public float ScaleX { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Elevation { get; set; }
        public float GetX() => Left + TranslationX;
        public float GetY() => Top + TranslationY;
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
        public int Width => width;
        public int Height => height;
        public int MeasuredWidth => measuredWidth;
        public int MeasuredHeight => measuredHeight;
        public int MinimumWidth { get; set; }
        public int MinimumHeight { get; set; }
        protected virtual int SuggestedMinimumWidth => MinimumWidth;
        protected virtual int SuggestedMinimumHeight => MinimumHeight;
        public bool IsShown { get { for (var v = this; v != null; v = v.Parent as View) if (v.Visibility != ViewStates.Visible) return false; return true; } }
        public bool IsAttachedToWindow { get; private set; }
        public Handler Handler => handler ??= new Handler(Looper.MainLooper);
        public IBinder WindowToken => new Binder();

        public event EventHandler Click;
        public event EventHandler<LongClickEventArgs> LongClick;
        public event EventHandler<TouchEventArgs> Touch;
        public event EventHandler<FocusChangeEventArgs> FocusChange;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;
        public event EventHandler<ViewDetachedFromWindowEventArgs> ViewDetachedFromWindow;
        public event EventHandler<LayoutChangeEventArgs> LayoutChange;

        public bool HasOnClickListeners => clickListener != null || Click != null;

        /// <summary>What a tap does: the click listener and the Click event run.</summary>
        public virtual bool PerformClick()
        {
            bool handled = false;
            if (clickListener != null) { clickListener.OnClick(this); handled = true; }
            if (Click != null) { Click(this, EventArgs.Empty); handled = true; }
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            bool handled = false;
            if (longClickListener != null) handled = longClickListener.OnLongClick(this);
            if (LongClick != null) { var e = new LongClickEventArgs(true); LongClick(this, e); handled |= e.Handled; }
            return handled;
        }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && Enabled && touchListener.OnTouch(this, e)) return true;
            if (Touch != null) { var args = new TouchEventArgs(true, e); Touch(this, args); if (args.Handled) return true; }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>A key for this view's window: true when the view takes it.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => false;

        public bool RequestFocus() { SetFocused(true); return true; }
        void SetFocused(bool value)
        {
            if (focused == value) return;
            focused = value;
            focusListener?.OnFocusChange(this, value);
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true, value));
            OnFocusChanged(value, FocusSearchDirection.Forward, null);
        }
        protected virtual void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect) { }

        public T FindViewById<T>(int id) where T : View => FindViewById(id) as T;
        public View FindViewById(int id) => id == NoId ? null : FindViewTraversal(id);
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public virtual void SetBackgroundColor(Color color) { BackgroundColor = color.ToArgb(); Background = new ColorDrawable(color); }
        public virtual void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources.GetDrawable(resid);
        public void SetBackgroundDrawable(Drawable d) => Background = d;
        public void SetMinimumHeight(int h) => MinimumHeight = h;

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) { this.measuredWidth = measuredWidth; this.measuredHeight = measuredHeight; }
        public static int GetDefaultSize(int size, int measureSpec) =>
            MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        public static int ResolveSize(int size, int measureSpec)
        {
            var mode = MeasureSpec.GetMode(measureSpec); int specSize = MeasureSpec.GetSize(measureSpec);
            return mode == MeasureSpecMode.Exactly ? specSize : mode == MeasureSpecMode.AtMost ? Math.Min(size, specSize) : size;
        }
        public void Layout(int l, int t, int r, int b)
        {
            int ow = width, oh = height;
            Left = l; Top = t; Right = r; Bottom = b; width = r - l; height = b - t;
            if (ow != width || oh != height) OnSizeChanged(width, height, ow, oh);
            OnLayout(ow != width || oh != height, l, t, r, b);
            LayoutChange?.Invoke(this, new LayoutChangeEventArgs(l, t, r, b));
        }
        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }
        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        /// <summary>A device's layout pass, plainly: the view is measured to the frame its parent gives it and takes it (laid
        /// out again when the frame changes), then a group shares its room among its children.</summary>
        internal void LayOut(int l, int t, int r, int b)
        {
            Measure(MeasureSpec.MakeMeasureSpec(r - l, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(b - t, MeasureSpecMode.Exactly));
            if (l != Left || t != Top || r - l != width || b - t != height) Layout(l, t, r, b);
            (this as ViewGroup)?.LayOutChildren();
        }

        /// <summary>What the view measures with wrap_content: its minimum size (a group's: what its children take).</summary>
        internal virtual (int Width, int Height) ContentSize()
        {
            int unspecified = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            Measure(unspecified, unspecified);
            return (measuredWidth, measuredHeight);
        }

        protected virtual void OnDraw(Canvas canvas) { }
        protected virtual void DispatchDraw(Canvas canvas) { }
        public virtual void Draw(Canvas canvas) { OnDraw(canvas); DispatchDraw(canvas); }
        protected virtual void OnFinishInflate() { }
        internal void FinishInflate() => OnFinishInflate();
        protected virtual void OnAttachedToWindow() { }
        protected virtual void OnDetachedFromWindow() { }
        internal virtual void Attach(bool attached)
        {
            if (IsAttachedToWindow == attached) return;
            IsAttachedToWindow = attached;
            if (attached) { OnAttachedToWindow(); ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this)); }
            else { OnDetachedFromWindow(); ViewDetachedFromWindow?.Invoke(this, new ViewDetachedFromWindowEventArgs(this)); }
        }

        public virtual void Invalidate() { }
        public virtual void RequestLayout() { }
        public void BringToFront() { }
        public bool Post(Action action) => Handler.Post(action);
        public bool Post(Java.Lang.IRunnable action) => Handler.Post(action);
        public bool PostDelayed(Action action, long delayMillis) => Handler.PostDelayed(action, delayMillis);
        public void GetLocationOnScreen(int[] location) { location[0] = Left; location[1] = Top; }
        public void GetWindowVisibleDisplayFrame(Rect outRect) => outRect.Set(0, 0, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels);
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        public void StartAnimation(Android.Views.Animations.Animation animation) => animation?.Run(this);
        public Android.Views.Animations.Animation Animation { get; set; }
        public void InvalidateDrawable(Drawable who) { }
        public void ScheduleDrawable(Drawable who, Java.Lang.IRunnable what, long when) { }
        public void UnscheduleDrawable(Drawable who, Java.Lang.IRunnable what) { }

        public interface IOnClickListener : IJavaObject { void OnClick(View v); }
        public interface IOnLongClickListener : IJavaObject { bool OnLongClick(View v); }
        public interface IOnTouchListener : IJavaObject { bool OnTouch(View v, MotionEvent e); }
        public interface IOnFocusChangeListener : IJavaObject { void OnFocusChange(View v, bool hasFocus); }

        public class LongClickEventArgs : EventArgs { public LongClickEventArgs(bool handled) { Handled = handled; } public bool Handled { get; set; } }
        public class TouchEventArgs : EventArgs { public TouchEventArgs(bool handled, MotionEvent e) { Handled = handled; Event = e; } public bool Handled { get; set; } public MotionEvent Event { get; } }
        public class FocusChangeEventArgs : EventArgs { public FocusChangeEventArgs(bool handled, bool hasFocus) { Handled = handled; HasFocus = hasFocus; } public bool Handled { get; set; } public bool HasFocus { get; } }
        public class ViewAttachedToWindowEventArgs : EventArgs { public ViewAttachedToWindowEventArgs(View attachedView) { AttachedView = attachedView; } public View AttachedView { get; } }
        public class ViewDetachedFromWindowEventArgs : EventArgs { public ViewDetachedFromWindowEventArgs(View detachedView) { DetachedView = detachedView; } public View DetachedView { get; } }
        public class LayoutChangeEventArgs : EventArgs { public LayoutChangeEventArgs(int l, int t, int r, int b) { Left = l; Top = t; Right = r; Bottom = b; } public int Left { get; } public int Top { get; } public int Right { get; } public int Bottom { get; } }

        public static class MeasureSpec
        {
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & unchecked((int)0xc0000000));
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
        }
    }

    public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked((int)0x80000000) }
    public enum FocusSearchDirection { Forward = 2 }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        internal ViewPropertyAnimator(View view) { this.view = view; }
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
        public ViewPropertyAnimator SetStartDelay(long delay) => this;
        public void Cancel() { }
    }

    public class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnGlobalLayoutListener : IJavaObject { }
    }

    public abstract class ViewGroup : View, IViewParent, IViewManager
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;
        public event EventHandler<ChildViewRemovedEventArgs> ChildViewRemoved;

        public void AddView(View child) => AddView(child, -1, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        public void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());
        public void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);
        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null) throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = @params;
            child.Parent = this;
            if (index < 0 || index > children.Count) children.Add(child); else children.Insert(index, child);
            if (IsAttachedToWindow) child.Attach(true);
            OnViewAdded(child);
            ChildViewAdded?.Invoke(this, new ChildViewAddedEventArgs(this, child));
        }
        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
        public virtual void RemoveView(View view) { int i = children.IndexOf(view); if (i >= 0) RemoveViewAt(i); }
        public virtual void RemoveViewAt(int index)
        {
            var child = children[index];
            children.RemoveAt(index);
            child.Parent = null;
            if (child.IsAttachedToWindow) child.Attach(false);
            OnViewRemoved(child);
            ChildViewRemoved?.Invoke(this, new ChildViewRemovedEventArgs(this, child));
        }
        public virtual void RemoveAllViews() { for (int i = children.Count - 1; i >= 0; i--) RemoveViewAt(i); }
        public void UpdateViewLayout(View view, LayoutParams @params) => view.LayoutParameters = @params;
        public virtual void OnViewAdded(View child) { }
        public virtual void OnViewRemoved(View child) { }
        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;
        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id) return this;
            foreach (var c in children) { var v = c.FindViewTraversal(id); if (v != null) return v; }
            return null;
        }
        internal override void Attach(bool attached)
        {
            base.Attach(attached);
            foreach (var c in children.ToArray()) c.Attach(attached);
        }
        protected override void OnLayout(bool changed, int l, int t, int r, int b) { }

        /// <summary>The children shown (not gone) in their order.</summary>
        internal List<View> ShownChildren() => children.FindAll(c => c.Visibility != ViewStates.Gone);

        /// <summary>A child's size along one axis in room: its fixed size, all of room for match_parent, what it measures
        /// (no more than room) for wrap_content.</summary>
        internal static int Share(View child, bool horizontal, int room)
        {
            int size = Param(child, horizontal);
            return size >= 0 ? size : size == LayoutParams.MatchParent ? Math.Max(0, room) : Math.Max(0, Math.Min(Wanted(child, horizontal), room));
        }

        /// <summary>The size a child asks for along one axis: its fixed size, else what it measures.</summary>
        internal static int Wanted(View child, bool horizontal)
        {
            int size = Param(child, horizontal);
            return size >= 0 ? size : horizontal ? child.ContentSize().Width : child.ContentSize().Height;
        }

        static int Param(View child, bool horizontal) =>
            child.LayoutParameters == null ? LayoutParams.WrapContent : horizontal ? child.LayoutParameters.Width : child.LayoutParameters.Height;

        /// <summary>A child's margins: left, top, right, bottom.</summary>
        internal static (int L, int T, int R, int B) Margins(View child) =>
            child.LayoutParameters is MarginLayoutParams m ? (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin) : (0, 0, 0, 0);

        /// <summary>As a FrameLayout lays out: each child at its margins inside the padding, at its share of the room.</summary>
        internal virtual void LayOutChildren()
        {
            int w = Width - PaddingLeft - PaddingRight, h = Height - PaddingTop - PaddingBottom;
            foreach (var c in ShownChildren())
            {
                var m = Margins(c);
                int x = PaddingLeft + m.L, y = PaddingTop + m.T;
                c.LayOut(x, y, x + Share(c, true, w - m.L - m.R), y + Share(c, false, h - m.T - m.B));
            }
        }

        internal override (int Width, int Height) ContentSize()
        {
            int w = 0, h = 0;
            foreach (var c in ShownChildren())
            {
                var m = Margins(c);
                w = Math.Max(w, Wanted(c, true) + m.L + m.R);
                h = Math.Max(h, Wanted(c, false) + m.T + m.B);
            }
            return (w + PaddingLeft + PaddingRight, h + PaddingTop + PaddingBottom);
        }

        public class ChildViewAddedEventArgs : EventArgs { public ChildViewAddedEventArgs(View parent, View child) { Parent = parent; Child = child; } public View Parent { get; } public View Child { get; } }
        public class ChildViewRemovedEventArgs : EventArgs { public ChildViewRemovedEventArgs(View parent, View child) { Parent = parent; Child = child; } public View Parent { get; } public View Child { get; } }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public LayoutParams(LayoutParams source) { Width = source.Width; Height = source.Height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public MarginLayoutParams(LayoutParams source) : base(source) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }
}
