/*
 * Pairs an id with a rank; rank is a public field, while id is a property.
 */
namespace Backend.Shared.Model
{
	public class WeeklyScoreBoardRanks
	{
        public WeeklyScoreBoardRanks()
        {

        }

        public WeeklyScoreBoardRanks(int id, int rank)
        {
            this.id = id;
            this.rank = rank;
        }

        public int id { get; set; }

        public int rank;
	}
}
