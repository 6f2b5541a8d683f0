/*
 * Holds one device id, set either through the second constructor or through the property.
 */
namespace Backend.Shared.Model
{
    public class DailyChallengeReminder
    {
        public DailyChallengeReminder()
        {
        }

        public DailyChallengeReminder(string deviceId)
        {
            this.deviceId = deviceId;
        }

        public string deviceId { get; set; }
    }
}
