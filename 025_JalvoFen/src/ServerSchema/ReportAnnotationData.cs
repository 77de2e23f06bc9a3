/*
 * Empty class; its constructor only calls the base object constructor.
 */
namespace JalvoFen.ServerSchema
{
    public class ReportAnnotationData
    {
        public ReportAnnotationData() : base()
        {
        }

    }
}
