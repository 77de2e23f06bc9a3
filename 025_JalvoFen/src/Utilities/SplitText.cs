/*
 * Fits a string into a view as one line or two, and works out each line's text and its X/Y drawing
 * position from widths reported by an injected text measurer. The constructor trims the text and
 * does all the work at once, so the public properties are final once construction returns. Text
 * wider than the view is split on whitespace first. If the first line still overflows or is empty,
 * it is split on characters instead, and it is shortened with "..." when the second line overflows
 * and the ellipsis type asks for that. The measurer is shared state: each MeasureTextWidth call
 * replaces its Width and Height, so each position is computed right after measuring the line it
 * belongs to.
 */
using System;
using JalvoFen.Interfaces;
using JalvoFen.IOC;
using Autofac;

namespace JalvoFen.Utilities
{
    public class SplitText
    {
        public SplitText(string text, int viewWidthInPixels, int viewHeightInPixels, EllipseType ellipseType, bool justifyLeft, ITextMeasurer textMeasurer, int marginX, int marginY)
        {
            this.textMeasurer = textMeasurer;
            this.marginX = marginX;
            this.marginY = marginY;
            // FullText keeps the untrimmed and possibly null input; only the trimmed copy, where
            // null becomes empty, is used for layout.
            this.FullText = text;
            text = ((text != null) ? text.Trim() : string.Empty);
            this.SplitAndCenterText(text, viewWidthInPixels, viewHeightInPixels, ellipseType, justifyLeft);
        }

        public string Line1Text { get; set; }
        public string Line2Text { get; set; }

        /// <summary>
        /// Set to 1 by the single-line path and to 2 by SplitOnSpaces; when it is 1, Line2Text, X2
        /// and Y2 keep their default values.
        /// </summary>
        public int NumLines { get; set; }
        public int X1 { get; set; }
        public int Y1 { get; set; }

        public int X2 { get; set; }
        public int Y2 { get; set; }
        public string FullText { get; private set; }

        /// <summary>
        /// The margins are in pixels: marginX is the left inset for left-justified lines and the
        /// lower bound for some centered X values, and marginY is subtracted from the vertical
        /// positions of two-line text.
        /// </summary>
        ITextMeasurer textMeasurer;
        int marginX;
        int marginY;

        /// <summary>
        /// Sets the LineText1/2 properties and corresponding X/Y values with appropriate centering
        /// </summary>
        void SplitAndCenterText(string text, int viewWidthInPixels, int viewHeightInPixels, EllipseType ellipseType, bool justifyLeft)
        {
            // Measures the whole trimmed text; the resulting Width chooses the path, and on the
            // single-line path Width and Height also place the line.
            this.textMeasurer.MeasureTextWidth(text);
            if (this.textMeasurer.Width > viewWidthInPixels)
            {
                
                this.SplitOnSpaces(text, viewWidthInPixels);
                // Falls back to a character split without ellipsis when one word alone is wider
                // than the view or no words were found; this check uses the full view width, while
                // SplitOnSpaces subtracts both margins.
                if (this.textMeasurer.MeasureTextWidth(this.Line1Text).Width > viewWidthInPixels || this.Line1Text.Length == 0)
                {
                    var chars = this.SplitOnChars(text, viewWidthInPixels, EllipseType.NoEllipse);
                    this.Line1Text = chars[0];
                    this.Line2Text = chars[1];
                }
                // Only an overflowing second line is shortened. EllipseOnEnd re-splits Line2Text
                // and keeps its head plus "...", while EllipseOnStart redoes the whole text from
                // its end, so Line2 holds the tail and Line1 starts with "...".
                if (this.textMeasurer.MeasureTextWidth(this.Line2Text).Width > viewWidthInPixels && ellipseType != EllipseType.NoEllipse)
                {
                    switch (ellipseType)
                    {
                        case EllipseType.EllipseOnEnd:
                            var chars = SplitOnChars(this.Line2Text, viewWidthInPixels, ellipseType);
                            this.Line2Text = chars[0];
                            break;
                        case EllipseType.EllipseOnStart:
                            chars = this.SplitOnChars(text, viewWidthInPixels, ellipseType);
                            this.Line1Text = chars[0];
                            this.Line2Text = chars[1];
                            break;
                    }                    
                }
                this.textMeasurer.MeasureTextWidth(this.Line1Text);
                this.Y1 = viewHeightInPixels / 2 - this.marginY;
                if (!justifyLeft)
                {
                    this.X1 = viewWidthInPixels / 2 - this.textMeasurer.Width / 2;
                }
                else
                {
                    this.X1 = this.marginX;
                }
                this.textMeasurer.MeasureTextWidth(this.Line2Text);
                this.Y2 = viewHeightInPixels - this.marginY;
                if (!justifyLeft)
                {
                    // Clamped to at least marginX, so a line wider than the view starts at the
                    // margin rather than at a negative X.
                    this.X2 = Math.Max(this.marginX, viewWidthInPixels / 2 - this.textMeasurer.Width / 2);
                    return;
                }
                this.X2 = this.marginX;
                return;
            }
            // Single-line case: Width and Height here still come from measuring the whole text at
            // the top of the method.
            this.NumLines = 1;
            this.Line1Text = text;
            // Y1 is the middle plus half the text height, so a 100-pixel view and 20-pixel text
            // give 60.
            this.Y1 = viewHeightInPixels / 2 + this.textMeasurer.Height / 2;
            if (!justifyLeft)
            {
                this.X1 = Math.Max(this.marginX, viewWidthInPixels / 2 - this.textMeasurer.Width / 2);
                return;
            }
            this.X1 = this.marginX;
        }

        /// <summary>
        /// Splits the text into two parts on character boundaries so that one part fits the view width,
        /// adding an ellipsis at the start or the end depending on the ellipse type.
        /// </summary>
        /// <returns>The two parts of the text.</returns>
        /// <param name="text">Text.</param>
        string[] SplitOnChars(string text, int viewWidthInPixels, EllipseType ellipseType)
        {
            // An ellipsis type other than the three handled below leaves the result null.
            string[] result = null;
            switch (ellipseType)
            {
                case EllipseType.NoEllipse:
                case EllipseType.EllipseOnEnd:
                    result = SplitOnCharsFromStart(text, viewWidthInPixels, ellipseType);
                    break;
                case EllipseType.EllipseOnStart:
                    result = SplitOnCharsFromEnd(text, viewWidthInPixels);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Grows a prefix one character at a time until it reaches the width left after both
        /// margins and any ellipsis, then steps back one character; the rest of the text becomes
        /// the second part. For "abcdef" with 10-pixel characters and 35 pixels available, the
        /// prefix grows to "abcd" (40), steps back to "abc", and the parts are "abc" and "def".
        /// </summary>
        private string[] SplitOnCharsFromStart(string text, int viewWidthInPixels, EllipseType ellipseType)
        {
            var firstPosition = 1;
            var ellipseWidth = 0;
            var index = 0;
            if (ellipseType != EllipseType.NoEllipse)
                ellipseWidth = this.textMeasurer.MeasureTextWidth("...").Width;
            while (index < text.Length && char.IsWhiteSpace(text, index))
            {
                index++;
            }

            var result = new string[2];
            // A text that is empty or only whitespace returns two nulls.
            if (index < text.Length)
            {
                result[0] = text.Substring(index, firstPosition);
                var firstWidth = this.textMeasurer.MeasureTextWidth(result[0]).Width;
                var viewWidth = viewWidthInPixels - 2 * this.marginX - ellipseWidth;
                // Growth stops at Length - 1 characters without measuring, so for a text with no
                // leading whitespace that would fit entirely, the last two characters still go to
                // the second part.
                while (firstWidth < viewWidth && firstPosition < text.Length - 1)
                {
                    firstPosition++;
                    if (firstPosition >= text.Length - 1)
                    {
                        break;
                    }
                    result[0] = text.Substring(index, firstPosition);
                    firstWidth = this.textMeasurer.MeasureTextWidth(result[0]).Width;
                }
                // If even one character was too wide, this yields an empty first part (or just
                // "...") and the whole text goes to the second part.
                firstPosition--;
                if (ellipseType == EllipseType.EllipseOnEnd)
                    result[0] = text.Substring(index, firstPosition) + "...";
                else
                    result[0] = text.Substring(index, firstPosition);
                result[1] = text.Substring(firstPosition + index, text.Length - firstPosition - index);
            }

            return result;
        }

        /// <summary>
        /// Builds the second part from the end first: it grows a suffix until it reaches the width
        /// inside both margins, then steps back one character. It then builds the first part from
        /// the characters just before that suffix, against the same width less the ellipsis, and
        /// prefixes it with "..."; anything before the first part is dropped. For "abcdefgh" with
        /// 10-pixel characters, a 50-pixel view, no margins and a 15-pixel ellipsis, the suffix
        /// settles on "efgh" and the first part on "...bcd".
        /// </summary>
        private string[] SplitOnCharsFromEnd(string text, int viewWidthInPixels)
        {
            var secondPosition = 0;
            var index = text.Length - 1;
            var ellipseWidth = 0;
            ellipseWidth = this.textMeasurer.MeasureTextWidth("...").Width;
            while (index >= 0 && char.IsWhiteSpace(text, index))
            {
                index--;
            }

            var result = new string[2];
            if (index >= 0)
            {
                // Starts from an empty suffix, so the first loop pass measures one character.
                result[1] = text.Substring(index, secondPosition);
                var secondWidth = this.textMeasurer.MeasureTextWidth(result[1]).Width;
                var viewWidth = viewWidthInPixels - 2 * this.marginX;
                while (secondWidth < viewWidth && secondPosition < text.Length - 1)
                {
                    secondPosition++;
                    if (secondPosition >= text.Length - 1)
                    {
                        break;
                    }
                    result[1] = text.Substring(index - secondPosition + 1, secondPosition);
                    secondWidth = this.textMeasurer.MeasureTextWidth(result[1]).Width;
                }
                secondPosition--;
                result[1] = text.Substring(index - secondPosition + 1, secondPosition);
            }
            // Moves index to the last character before the suffix; the loop below then skips any
            // whitespace between the two parts.
            index = index - secondPosition;

            var firstPosition = 1;
            while (index >= 0 && char.IsWhiteSpace(text, index))
            {
                index--;
            }

            if (index >= 0)
            {
                result[0] = text.Substring(index, firstPosition);
                var firstWidth = this.textMeasurer.MeasureTextWidth(result[0]).Width;
                var viewWidth = viewWidthInPixels - 2 * this.marginX - ellipseWidth;
                while (firstWidth < viewWidth && firstPosition < text.Length - 1)
                {
                    firstPosition++;
                    // Stops when the next character would start before the beginning of the text.
                    if (index - firstPosition + 1 < 0)
                    {
                        break;
                    }
                    result[0] = text.Substring(index - firstPosition + 1, firstPosition);
                    firstWidth = this.textMeasurer.MeasureTextWidth(result[0]).Width;
                }

                firstPosition--;
                result[0] = text.Substring(index - firstPosition + 1, firstPosition);

            }
            // When nothing was left for the first part, result[0] is null and the concatenation
            // yields just "...".
            result[0] = "..." + result[0];
            return result;
        }

        /// <summary>
        /// The function will split the text on two lines at whitespace, trying to maximize the first line.
        /// </summary>
        /// <param name="text">Text.</param>
        void SplitOnSpaces(string text, int viewWidthInPixels)
        {
            try
            {
                this.NumLines = 2;
                // An empty separator array splits on any whitespace, and RemoveEmptyEntries drops
                // the gaps left by repeated spaces.
                var tokens = text.Split(new char[0], StringSplitOptions.RemoveEmptyEntries);
                if (tokens == null || tokens.Length < 1)
                {
                    this.Line1Text = string.Empty;
                    this.Line2Text = string.Empty;
                }
                else
                {
                    var line = tokens[0];
                    int split = 0;
                    for (int i = 1; i < tokens.Length; i++)
                    {
                        if (textMeasurer.MeasureTextWidth(line).Width >= viewWidthInPixels - 2 * marginX)
                            break;

                        line = line + " " + tokens[i];
                        ++split;
                    }
                    this.Line1Text = tokens[0];
                    split = Math.Max(split, 1);

                    this.Line2Text = string.Empty;
                    if (tokens.Length > 1 && tokens.Length > split)
                        this.Line2Text = tokens[split];

                    for (int i = 1; i < split; i++)
                        this.Line1Text += (" " + tokens[i]);
                    for (int i = split + 1; i < tokens.Length; i++)
                        this.Line2Text += (" " + tokens[i]);
                }
            }
            catch (Exception ex)
            {
                // Failures are reported to the analytics service and swallowed, leaving Line1Text
                // and Line2Text as they were before the call.
                IOCManager.Container.Resolve<IAnalytics>().TrackException(ex, "SplitText:SplitOnSpaces: text = " + text + " viewWidthInPixels= " + viewWidthInPixels.ToString());
            }

        }
    }
}
