namespace Mimeno.Product.Mobile.Models.Communication
{
    public class PushNotificationRegistrationRequest
    {
        public string DeviceId { get; set; }
        public string Platform { get; set; }
        public string Handle { get; set; }
    }

    public class PushNotificationRegistrationResponse
    {
        public string RegistrationId { get; set; }
        public string DeviceId { get; set; }
        public string Platform { get; set; }
        public string Handle { get; set; }
    }
}
