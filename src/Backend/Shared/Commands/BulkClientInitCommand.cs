/*
 * Requests the startup bundle from the server and fans its parts out as Messenger broadcasts.
 * Execute posts the current language. Callback deserializes the reply into a BulkClientInitDTO and
 * hands each part to a helper that broadcasts it only when present. A failed request, or a reply
 * that deserializes to null, broadcasts WEEKLY_SCORE_BOARD_NO_CONNECTION and nothing else.
 */
using Backend.Shared.Model;
using Command;
using IoC;
using Backend.Shared.Network;
using Pathfinding.Serialization.JsonFx;

namespace Backend.Shared.Commands
{
	public class BulkClientInitCommand : ICommand
	{
        const string END_POINT = "bulk/client/init";

		#region Properties

		[Inject]
		public ISendMessage sendMessage { private get; set; }

		[Inject]
		public SettingsModel settingsModel { private get; set; }

		[Inject]
		public SaleEventsModel saleEventsModel { private get; set; }

        [Inject]
        public UserAccountModel userAccountModel { private get; set; }

		#endregion

        #region ICommand implementation

        public void Execute()
        {
            // The language setting's string form travels in the request DTO's country field, the
            // only field that request carries.
            var language = settingsModel.language.ToString();
            var weeklyScoreBoardGetAllScoresDTO = new WeeklyScoreBoardGetAllScoresDTO(language);

            var json = JsonWriter.Serialize(weeklyScoreBoardGetAllScoresDTO);
            sendMessage.SendMessage(json, END_POINT, Callback);
        }

        #endregion
		
		#region Callback

		public void Callback (bool success, string json)
		{
			if (success) 
			{
                var bulkClientInitDTO = JsonReader.Deserialize<BulkClientInitDTO>(json);
                if (bulkClientInitDTO != null)
				{
                    // The four parts are broadcast in this fixed order. Any part missing from the
                    // reply is skipped without a message, so a listener cannot count on receiving
                    // every part.
                    WeeklyScoreBoardData(bulkClientInitDTO.weeklyScoreBoardDTO);
                    VideoOrder(bulkClientInitDTO.videoAdvertOrder);
                    WeeklyChallengeTimeLeft(bulkClientInitDTO.weeklyChallengeTimeRemaining);
                    SaleEventData(bulkClientInitDTO.saleEventDTO);
                    SendSnapshotUserAccountData();
                }
				else 
				{
                    Messenger.Broadcast("WEEKLY_SCORE_BOARD_NO_CONNECTION");
				}
			} 
			else 
			{
				Messenger.Broadcast("WEEKLY_SCORE_BOARD_NO_CONNECTION");
			}
		}

		private void WeeklyScoreBoardData(WeeklyScoreBoardDTO scoreboardDTO)
		{
			if (scoreboardDTO != null)
			{
				Messenger.Broadcast<WeeklyScoreBoardDTO>("WEEKLY_SCORE_BOARD_DATA", scoreboardDTO);
			}
		}

        private void VideoOrder(VideoAdvertOrder videoOrder)
        {
            if (videoOrder != null)
            {
                Messenger.Broadcast<VideoAdvertOrder>("VIDEO_ADVERT_ORDER", videoOrder);
            }
        }

        private void WeeklyChallengeTimeLeft(WeeklyChallengeTimeRemaining timeRemaining)
        {
            if (timeRemaining != null)
            {
                Messenger.Broadcast<WeeklyChallengeTimeRemaining>("WEEKLY_CHALLENGE_UPDATE_WEEKLY_CHALLEGE_TIMESTAMP", timeRemaining);
            }
        }

        private void SaleEventData(SaleEventDTO saleEventDTO)
        {
            if (saleEventDTO != null)
            {
                Messenger.Broadcast<SaleEventDTO>("SALE_EVENTS_DATA_LOADED", saleEventDTO);
            }
        }

        private void SendSnapshotUserAccountData()
        {
            // Sends SET_USER_ACCOUNT_DATA only while sentDataAtStartUp is false and credentials
            // exist. The flag is set before the broadcast, so a later bulk init, even one started
            // by a listener, does not send it again.
            if (!userAccountModel.sentDataAtStartUp &&
                userAccountModel.userIdPasswordDTO!= null)
            {
                userAccountModel.sentDataAtStartUp = true;
                Messenger.Broadcast("SET_USER_ACCOUNT_DATA");
            }
        }

		#endregion		
	}
}
