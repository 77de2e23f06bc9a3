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
        void Toggle();
    }

    public partial class TextView : View
    {
        string text = "";
        readonly List<ITextWatcher> watchers = new List<ITextWatcher>();

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public string Text { get => text; set => SetTextValue(value ?? ""); }
        public Java.Lang.ICharSequence TextFormatted { get => new Java.Lang.String(text); set => Text = value?.ToString(); }
        public string Hint { get; set; }
        public Java.Lang.ICharSequence HintFormatted { get => Hint == null ? null : new Java.Lang.String(Hint); set => Hint = value?.ToString(); }
        public int Length() => text.Length;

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

        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void SetText(char[] text, int start, int len) => Text = new string(text, start, len);
        public void Append(string text) => Text = this.text + text;
        public void AddTextChangedListener(ITextWatcher watcher) => watchers.Add(watcher);
        public void RemoveTextChangedListener(ITextWatcher watcher) => watchers.Remove(watcher);
        public void SetHint(int resid) => Hint = Context.GetString(resid);

        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        public void SetHintTextColor(Color color) { }
        public void SetLinkTextColor(Color color) { }
        public float TextSize { get; set; } = 14;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public Typeface Typeface { get; set; }
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = Typeface.Create(tf, style);
        public void SetTypeface(Typeface tf) => Typeface = tf;
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        public void SetMinLines(int minLines) { }
        public void SetLines(int lines) { }
        public void SetSingleLine(bool singleLine) { }
        public void SetSingleLine() { }
        public void SetMaxEms(int maxEms) { }
        public void SetTextIsSelectable(bool selectable) { }
        public void SetAllCaps(bool allCaps) { }
        public void SetTextAppearance(int resId) { }
        public void SetTextAppearance(Context context, int resId) { }
        public void SetLineSpacing(float add, float mult) { }
        public void SetIncludeFontPadding(bool includepad) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) { }
        public int CompoundDrawablePadding { get; set; }
        public InputTypes InputType { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public TextPaint Paint { get; } = new TextPaint();
        public int LineCount => text.Split('\n').Length;
        public int LineHeight => (int)(TextSize * 1.2f);
        public bool Editable => this is EditText;

        public sealed class BufferType : Java.Lang.Enum
        {
            BufferType() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { }
            public static readonly BufferType Normal = new BufferType(), Spannable = new BufferType(), Editable = new BufferType();
        }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { Focusable = true; }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public int SelectionStart { get; private set; }
        public int SelectionEnd { get; private set; }
        public void SetSelection(int index) { SelectionStart = SelectionEnd = index; }
        public void SetSelection(int start, int stop) { SelectionStart = start; SelectionEnd = stop; }
        public void SelectAll() => SetSelection(0, Length());
        public string Error { get; set; }
        public void SetError(string error, Drawable icon) => Error = error;
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context) { }
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get; set; }
        public int Threshold { get; set; } = 2;
        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;
        public void PerformItemClick(View view, int position, long id) => ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, view, position, id));
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { Clickable = true; }
        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class CompoundButton : Button, ICheckable
    {
        bool isChecked;
        IOnCheckedChangeListener listener;
        public CompoundButton(Context context) : base(context) { }
        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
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
        public void SetOnCheckedChangeListener(IOnCheckedChangeListener l) => listener = l;
        public void SetButtonDrawable(int resId) { }
        public void SetButtonDrawable(Drawable d) { }
        public interface IOnCheckedChangeListener : IJavaObject { void OnCheckedChanged(CompoundButton buttonView, bool isChecked); }
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
    }

    public class Switch : CompoundButton
    {
        public Switch(Context context) : base(context) { }
        public Switch(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected Switch(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public string TextOn { get; set; }
        public string TextOff { get; set; }
        public Drawable ThumbDrawable { get; set; }
        public Drawable TrackDrawable { get; set; }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }

    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Orientation Orientation { get; set; }
        public float WeightSum { get; set; }
        public void SetGravity(GravityFlags gravity) { }
        public void SetHorizontalGravity(GravityFlags gravity) { }
        public void SetVerticalGravity(GravityFlags gravity) { }
        public bool BaselineAligned { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }
        protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Foreground { get; set; }
        public bool MeasureAllChildren { get; set; }
        protected virtual bool FitSystemWindows(Rect insets) => false;

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public GravityFlags Gravity { get; set; }
        }
    }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected RelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public void SetGravity(GravityFlags gravity) { }

        public new class LayoutParams : MarginLayoutParams
        {
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs) { }
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);
        }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignBaseline = 4, AlignLeft = 5, AlignTop = 6, AlignRight = 7, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15, StartOf = 16, EndOf = 17, AlignParentStart = 20, AlignParentEnd = 21 }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) => Drawable = resId == 0 ? null : Resources.GetDrawable(resId);
        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageURI(Android.Net.Uri uri) { }
        public void SetColorFilter(Color color) { }
        public void SetColorFilter(Color color, PorterDuff.Mode mode) { }
        public void SetColorFilter(ColorFilter cf) { }
        public void ClearColorFilter() { }
        public bool AdjustViewBounds { get; set; }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { Clickable = true; }
        public ImageButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { Clickable = true; }
        protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        public bool Indeterminate { get; set; }
        public Drawable IndeterminateDrawable { get; set; }
        public Drawable ProgressDrawable { get; set; }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context) { }
        public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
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
        public void ClearCheck() => Check(-1);
        public class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(int checkedId) { CheckedId = checkedId; } public int CheckedId { get; } }
    }

    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }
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
        public static Toast MakeText(Context context, Java.Lang.ICharSequence text, ToastLength duration) => MakeText(context, text?.ToString(), duration);
        public static Toast MakeText(Context context, int resId, ToastLength duration) => MakeText(context, context.GetString(resId), duration);
        public void SetText(string text) => Text = text;
        public void SetText(int resId) => Text = Android.App.Application.Context.GetString(resId);
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void Show() { lock (Shown) Shown.Add(Text ?? (View as TextView)?.Text ?? ""); }
        public void Cancel() { }
    }

    public partial class PopupWindow : Java.Lang.Object
    {
        public PopupWindow() { }
        public PopupWindow(Context context) { }
        public PopupWindow(View contentView, int width, int height) { ContentView = contentView; }
        public PopupWindow(View contentView, int width, int height, bool focusable) { ContentView = contentView; Focusable = focusable; }
        public View ContentView { get; set; }
        public bool Focusable { get; set; }
        public bool OutsideTouchable { get; set; }
        public bool Touchable { get; set; } = true;
        public int Width { get; set; }
        public int Height { get; set; }
        public int AnimationStyle { get; set; }
        public bool IsShowing { get; private set; }
        public float Elevation { get; set; }
        public event EventHandler DismissEvent;
        public void SetBackgroundDrawable(Drawable background) { }
        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y) => Open();
        public void ShowAsDropDown(View anchor) => Open();
        public void ShowAsDropDown(View anchor, int xoff, int yoff) => Open();
        public void Update() { }
        public void Update(int x, int y, int width, int height) { }
        void Open() { if (IsShowing || ContentView == null) return; IsShowing = true; WindowManager.Overlays.Add(ContentView); }
        public void Dismiss() { if (!IsShowing) return; IsShowing = false; WindowManager.Overlays.Remove(ContentView); DismissEvent?.Invoke(this, EventArgs.Empty); }
    }

    public class SearchView : LinearLayout
    {
        public SearchView(Context context) : base(context) { }
        public SearchView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string Query { get; private set; } = "";
        public string QueryHint { get; set; }
        public bool Iconified { get; set; }
        public event EventHandler<QueryTextChangeEventArgs> QueryTextChange;
        public event EventHandler<QueryTextSubmitEventArgs> QueryTextSubmit;
        public void SetQuery(string query, bool submit)
        {
            Query = query ?? "";
            QueryTextChange?.Invoke(this, new QueryTextChangeEventArgs(true, Query));
            if (submit) QueryTextSubmit?.Invoke(this, new QueryTextSubmitEventArgs(true, Query));
        }
        public void SetIconifiedByDefault(bool iconified) => Iconified = iconified;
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
        public SpannableString(Java.Lang.ICharSequence text) : this(text?.ToString()) { }
        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public override string ToString() => text;
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable, ISpanned
    {
        readonly System.Text.StringBuilder text;
        public SpannableStringBuilder() { text = new System.Text.StringBuilder(); }
        public SpannableStringBuilder(string text) { this.text = new System.Text.StringBuilder(text ?? ""); }
        public int Length() => text.Length;
        public char CharAt(int index) => text[index];
        public SpannableStringBuilder Append(string s) { text.Append(s); return this; }
        public SpannableStringBuilder Append(Java.Lang.ICharSequence s) { text.Append(s?.ToString()); return this; }
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public override string ToString() => text.ToString();
    }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        TextVariationEmailAddress = 32, TextVariationUri = 16, TextFlagMultiLine = 131072, TextFlagCapSentences = 16384, TextFlagNoSuggestions = 524288,
        NumberFlagDecimal = 8192, TextFlagCapWords = 8192, NumberFlagSigned = 4096, TextVariationNormal = 0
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
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
        public static string Join(string delimiter, IEnumerable<object> tokens) => string.Join(delimiter, tokens);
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
