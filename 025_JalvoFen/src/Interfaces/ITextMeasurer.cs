/*
 * Declares text measuring whose MeasureTextWidth returns an ITextMeasurer, with settable Width and
 * Height.
 */
namespace JalvoFen.Interfaces
{
    public interface ITextMeasurer
    {
        int Width { get; set; }
        int Height { get; set; }

        ITextMeasurer MeasureTextWidth(string text);
    }
}
