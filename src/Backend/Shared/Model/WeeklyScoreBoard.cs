/*
 * One player's weekly score entry, sent to the score endpoint, with score, multiplier, country and
 * a score hash.
 */
namespace Backend.Shared.Model
{
	public class WeeklyScoreBoard
	{
        public WeeklyScoreBoard()
        {

        }

        public WeeklyScoreBoard(UserIdPasswordDTO userIdPasswordDTO, int score, int multiplier, string scoreHash, string country)
        {
            // id is copied from the credentials, so a null userIdPasswordDTO throws here. The
            // constructor leaves userAccount unset.
            this.id = userIdPasswordDTO.id;
            this.userIdPasswordDTO = userIdPasswordDTO;
            this.score = score;
            this.multiplier = multiplier;
            this.scoreHash = scoreHash;
            this.country = country;
        }

        public int id { get; set; }

		public UserAccount userAccount { get; set; }
	
		public int score { get; set; }
	
		public int multiplier { get; set; }

        public string country { get; set; }

        public string scoreHash { get; set; }

        public UserIdPasswordDTO userIdPasswordDTO { get; set; }
	}
}
