/*
 * Shape of the bulk client init reply, deserialized by BulkClientInitCommand. Any of the four
 * parts may be absent and left null; the command checks each one and broadcasts only those that
 * are present. The second constructor sets all four parts at once.
 */
namespace Backend.Shared.Model
{
    public class BulkClientInitDTO
    {
        public BulkClientInitDTO() {}

        public BulkClientInitDTO(WeeklyChallengeTimeRemaining weeklyChallengeTimeRemaining,
            SaleEventDTO saleEventDTO, 
            VideoAdvertOrder videoAdvertOrder, 
            WeeklyScoreBoardDTO weeklyScoreBoardDTO)
        {
            this.weeklyChallengeTimeRemaining = weeklyChallengeTimeRemaining;
            this.saleEventDTO = saleEventDTO;
            this.videoAdvertOrder = videoAdvertOrder;
            this.weeklyScoreBoardDTO = weeklyScoreBoardDTO;
        }

        public WeeklyChallengeTimeRemaining weeklyChallengeTimeRemaining { get; set;}

        public SaleEventDTO saleEventDTO { get; set;}

        public VideoAdvertOrder videoAdvertOrder { get; set;}

        public WeeklyScoreBoardDTO weeklyScoreBoardDTO { get; set;}
    }
}
