/*
 * Milliseconds left in the weekly challenge, plus a server timestamp kept as a string; it is
 * broadcast after bulk init.
 */
namespace Backend.Shared.Model
{
    public class WeeklyChallengeTimeRemaining
    {
        public WeeklyChallengeTimeRemaining()
        {
        }

        public WeeklyChallengeTimeRemaining(long milSecondsRemaining, string timestamp)
        {
            this.milSecondsRemaining = milSecondsRemaining;
            this.timestamp = timestamp;
        }
        public long milSecondsRemaining { get; set; }

        public string timestamp { get; set; }
    }
}
