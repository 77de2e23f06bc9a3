/*
 * Reports an operation's outcome with optional messages; a new instance counts as succeeded until
 * a caller changes it.
 */
namespace JalvoFen.Services
{
    public class TaskResponse
    {
        public TaskResponse() : base()
        {
            Succeeded = true;
        }

        public string ErrorMessage { get; set; }
        public bool Succeeded { get; set; }
        public string SuccessMessage { get; set; }
    }
}
