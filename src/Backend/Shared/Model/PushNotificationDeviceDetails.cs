/*
 * Device id and language sent when registering for push notifications; the register commands
 * compare deviceId with the stored id before sending.
 */
namespace Backend.Shared.Model
{
    public class PushNotificationDeviceDetails
    {
        public PushNotificationDeviceDetails()
        {
        }

        public PushNotificationDeviceDetails(string deviceId, string language)
        {
            this.deviceId = deviceId;
            this.language = language;
        }

        public string deviceId { get; set; }

        public string language { get; set; }
    }
}
