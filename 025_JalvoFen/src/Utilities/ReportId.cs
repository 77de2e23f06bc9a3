/*
 * Wraps a report id string and flags ids starting with SGFQN_ as tag ids. It converts implicitly
 * to and from string and prints as the raw id.
 */
namespace JalvoFen.Utilities
{
    public class ReportId
    {
        private readonly string reportId;

        public ReportId(string id)
        {
            this.reportId = id;
            // The prefix check ignores case, so sgfqn_abc also counts as a tag id; a null id
            // throws here.
            if (id.ToUpperInvariant().StartsWith("SGFQN_"))
            {
                this.IsTagFqn = true;
            }
            else
            {
                this.IsTagFqn = false;
            }
        }

        public string ReportIdWithoutContentTypePrefix
        {
            get
            {
                return this.reportId.Replace("SGFQN_", string.Empty);
            }
        }

        public bool IsTagFqn
        {
            get;
        }

        public static implicit operator string(ReportId id)
        {
            return id.reportId;
        }

        public static implicit operator ReportId(string id)
        {
            return new ReportId(id);
        }

        public override string ToString()
        {
            return this.reportId;
        }
    }
}
