// Stand-in for Auth0.OidcClient's ActivityMediator: the activity that receives the browser's redirect sends it here, and the waiting sign-in hears it.
namespace Auth0.OidcClient
{
    public class ActivityMediator
    {
        public delegate void MessageReceivedEventHandler(string message);

        public static ActivityMediator Instance { get; } = new ActivityMediator();

        public event MessageReceivedEventHandler ActivityMessageReceived;

        public void Send(string response) => ActivityMessageReceived?.Invoke(response);

        public void Cancel() => Send("UserCancel");
    }
}
