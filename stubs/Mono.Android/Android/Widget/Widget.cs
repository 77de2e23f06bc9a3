// Stand-in for Android.Widget (Mono.Android): text views keep their text and raise text events, buttons and check
// boxes raise click and check events, layouts hold children, lists take their rows from an adapter, Toast records
// what it shows.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum ToastLength { Short = 0, Long = 1 }

    public interface ICheckable : IJavaObject
    {
        bool Checked { get; set; }
    }

    public partial class TextView : View
    {
        string text = "";
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public string Text { get => text; set => SetTextValue(value ?? ""); }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(text); set => Text = value?.ToString(); }
        public string Hint { get; set; }

        void SetTextValue(string value)
        {
            var old = text;
            var before = new TextChangedEventArgs(new Java.Lang.String(old), 0, old.Length, value.Length);
            foreach (var w in watchers.ToArray()) w.BeforeTextChanged(new Java.Lang.String(old), 0, old.Length, value.Length);
            BeforeTextChanged?.Invoke(this, before);
            text = value;
            OnTextChanged(new Java.Lang.String(value), 0, old.Length, value.Length);
            foreach (var w in watchers.ToArray()) w.OnTextChanged(new Java.Lang.String(value), 0, old.Length, value.Length);
            TextChanged?.Invoke(this, new TextChangedEventArgs(new Java.Lang.String(value), 0, old.Length, value.Length));
            var editable = new SpannableStringBuilder(value);
            foreach (var w in watchers.ToArray()) w.AfterTextChanged(editable);
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(editable));
        }

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter) { }

        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();

        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public float TextSize { get; set; } = 14;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public Typeface Typeface { get; set; }
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetSingleLine(bool singleLine) { }
        public void SetSingleLine() { }
        public InputTypes InputType { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public TextPaint Paint { get; } = new TextPaint();

        public sealed class BufferType : Java.Lang.Enum
        {
            BufferType() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static readonly BufferType Spannable = new BufferType();
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button, ICheckable
    {
        bool isChecked;
        IOnCheckedChangeListener listener;
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                listener?.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }
        public virtual void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); return base.PerformClick() || true; }
        public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged(CompoundButton buttonView, bool isChecked); }
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }

        /// <summary>As a LinearLayout lays out: the children one after the other along its orientation, each at its share of
        /// the room left; the room no child takes goes to the weighted ones, by weight.</summary>
        internal override void LayOutChildren()
        {
            bool vertical = Orientation == Orientation.Vertical;
            int room = vertical ? Height - PaddingTop - PaddingBottom : Width - PaddingLeft - PaddingRight, across = vertical ? Width - PaddingLeft - PaddingRight : Height - PaddingTop - PaddingBottom;
            var shown = ShownChildren();
            var sizes = new int[shown.Count];
            float weights = 0;
            int used = 0;
            for (int i = 0; i < shown.Count; i++)
            {
                var m = Margins(shown[i]);
                float weight = (shown[i].LayoutParameters as LayoutParams)?.Weight ?? 0;
                weights += weight;
                int size = vertical ? shown[i].LayoutParameters?.Height ?? 0 : shown[i].LayoutParameters?.Width ?? 0;
                sizes[i] = weight > 0 ? Math.Max(0, size) : Share(shown[i], !vertical, room - used - (vertical ? m.T + m.B : m.L + m.R));
                used += sizes[i] + (vertical ? m.T + m.B : m.L + m.R);
            }
            int left = Math.Max(0, room - used), at = vertical ? PaddingTop : PaddingLeft;
            for (int i = 0; i < shown.Count; i++)
            {
                var c = shown[i];
                var m = Margins(c);
                float weight = (c.LayoutParameters as LayoutParams)?.Weight ?? 0;
                if (weight > 0) sizes[i] += (int)(left * weight / weights);
                if (vertical) { int x = PaddingLeft + m.L; c.LayOut(x, at + m.T, x + Share(c, true, across - m.L - m.R), at + m.T + sizes[i]); at += m.T + sizes[i] + m.B; }
                else { int y = PaddingTop + m.T; c.LayOut(at + m.L, y, at + m.L + sizes[i], y + Share(c, false, across - m.T - m.B)); at += m.L + sizes[i] + m.R; }
            }
        }

        internal override (int Width, int Height) ContentSize()
        {
            bool vertical = Orientation == Orientation.Vertical;
            int along = 0, across = 0;
            foreach (var c in ShownChildren())
            {
                var m = Margins(c);
                along += vertical ? Wanted(c, false) + m.T + m.B : Wanted(c, true) + m.L + m.R;
                across = Math.Max(across, vertical ? Wanted(c, true) + m.L + m.R : Wanted(c, false) + m.T + m.B);
            }
            return vertical ? (across + PaddingLeft + PaddingRight, along + PaddingTop + PaddingBottom) : (along + PaddingLeft + PaddingRight, across + PaddingTop + PaddingBottom);
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public GravityFlags Gravity { get; set; }
            internal float Weight { get; set; }
        }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        protected virtual bool FitSystemWindows(Rect insets) => false;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);
        }
    }

    public enum LayoutRules { CenterVertical = 15 }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) => Drawable = resId == 0 ? null : Resources.GetDrawable(resId);
        public void SetColorFilter(Color color) { }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public int CheckedRadioButtonId { get; private set; } = -1;
        public override void OnViewAdded(View child)
        {
            if (child is RadioButton rb) rb.CheckedChange += (s, e) => { if (e.IsChecked) Check(rb.Id); };
        }
        public void Check(int id)
        {
            if (CheckedRadioButtonId == id) return;
            CheckedRadioButtonId = id;
            for (int i = 0; i < ChildCount; i++) if (GetChildAt(i) is RadioButton rb) rb.Checked = rb.Id == id;
            CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
        }
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; } public int CheckedId { get; } }
    }

    public class MediaController : FrameLayout
    {
        protected MediaController(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class Toast : Java.Lang.Object
    {
        /// <summary>Every toast shown, in order; the host prints and clears it after each command.</summary>
        public static readonly List<string> Shown = new List<string>();
        public Toast(Context context) { }
        public string Text { get; private set; }
        public ToastLength Duration { get; set; }
        public View View { get; set; }
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context) { Text = text, Duration = duration };
        public void Show() { lock (Shown) Shown.Add(Text ?? (View as TextView)?.Text ?? ""); }
    }

    public partial class PopupWindow : Java.Lang.Object
    {
        public PopupWindow(Context context) { }
        public View ContentView { get; set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool IsShowing { get; private set; }
        public event EventHandler DismissEvent;
        public void SetBackgroundDrawable(Drawable background) { }
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Open(parent?.Context);
        void Open(Context window) { if (IsShowing || ContentView == null) return; IsShowing = true; WindowManager.Add(ContentView, window); ContentView.Attach(true); }
        public void Dismiss() { if (!IsShowing) return; IsShowing = false; WindowManager.Remove(ContentView); ContentView.Attach(false); DismissEvent?.Invoke(this, EventArgs.Empty); }
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public string Query { get; private set; } = "";
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, Query));
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
        }
        public class QueryTextChangeEventArgs : EventArgs { public QueryTextChangeEventArgs(bool handled, string newText) { Handled = handled; NewText = newText; } public bool Handled { get; set; } public string NewText { get; } }
        public class QueryTextSubmitEventArgs : EventArgs { public QueryTextSubmitEventArgs(bool handled, string query) { Handled = handled; Query = query; } public bool Handled { get; set; } public string Query { get; } }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }
    public interface IEditable : Java.Lang.ICharSequence { }

    public interface ITextWatcher : IJavaObject
    {
        void BeforeTextChanged(Java.Lang.ICharSequence s, int start, int count, int after);
        void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count);
        void AfterTextChanged(IEditable s);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(Java.Lang.ICharSequence text, int start, int before, int after) { Text = text?.ToString() ?? ""; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public class SpannableString : Java.Lang.Object, ISpanned
    {
        readonly string text;
        public SpannableString(string text) { this.text = text ?? ""; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public override string ToString() => text;
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable, ISpanned
    {
        readonly System.Text.StringBuilder text;
        public SpannableStringBuilder(string text) { this.text = new System.Text.StringBuilder(text ?? ""); }
        public override string ToString() => text.ToString();
    }

    [Flags]
    public enum SpanTypes { }

    [Flags]
    public enum InputTypes
    {
        TextFlagCapWords = 8192
    }

    public static class Html
    {
        static string Strip(string source) => System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(
            System.Text.RegularExpressions.Regex.Replace(source ?? "", @"<br\s*/?>|</p>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase), "<[^>]+>", ""));
        public static ISpanned FromHtml(string source) => new SpannableString(Strip(source));
    }

    public class TextPaint : Android.Graphics.Paint { }

    public static class TextUtils
    {
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod : IJavaObject { }
    public class LinkMovementMethod : Java.Lang.Object, IMovementMethod { public static IMovementMethod Instance => new LinkMovementMethod(); }
}

namespace Java.Lang
{
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}
