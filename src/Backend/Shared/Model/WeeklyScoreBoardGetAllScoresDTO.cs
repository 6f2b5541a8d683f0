/*
 * Request body for bulk init; its single country field is filled from the language setting.
 */
namespace Backend.Shared.Model
{
	public class WeeklyScoreBoardGetAllScoresDTO
	{
        public WeeklyScoreBoardGetAllScoresDTO()
        {

        }

        public WeeklyScoreBoardGetAllScoresDTO(string country)
        {
            this.country = country;
        }

        public string country { get; set; }	
	}
}
