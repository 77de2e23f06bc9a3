/*
 * Email and password pair for a demo account.
 */
namespace JalvoFen.ServerSchema
{
    public class DemoAccount
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
