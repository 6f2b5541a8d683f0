/*
 * Submits a new weekly best at game over. When an account exists and the session score beats the
 * stored weekly best, it updates that best, builds a WeeklyScoreBoard with an encryption string
 * and broadcasts it to the backend. It then flags a notification and triggers rank storage.
 */
using IoC;
using Backend.Shared.Model;

public class SetWeeklyScoreBoardScoreCommand : Command.ICommand
{
	[Inject]
	public UserAccountModel userAccountModel { private get; set; }

	[Inject]
	public ScoreModel scoreModel { private get; set; }

	[Inject]
	public SettingsModel settingsModel { private get; set; }

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }

	public void Execute()
	{
		UserIdPasswordDTO userIdPasswordDTO = userAccountModel.userIdPasswordDTO;

		// Ties are not submitted; the score must be strictly higher, so a best of 500 with a score
		// of 500 sends nothing.
		if(userIdPasswordDTO != null && scoreModel.score > scoreModel.bestWeeklyScore)
		{
			scoreModel.bestWeeklyScore = scoreModel.score;
			int bestWeeklyScore = scoreModel.bestWeeklyScore;

			int multiplier = scoreModel.GetScoreMisisonMultiplier();
			string language = settingsModel.language.ToString ();
			// Built from the same values that go into the payload, joined as strings in this
			// order.
			string encryption = Util.Md5.Encrypt(userIdPasswordDTO.id + bestWeeklyScore + multiplier + language);

			WeeklyScoreBoard weeklyScoreBoard = new WeeklyScoreBoard (userIdPasswordDTO, bestWeeklyScore, multiplier, encryption, language);
			Messenger.Broadcast<WeeklyScoreBoard>(MessengerEvents.BACKEND_SEND_WEEKLY_SCORE_BOARD_SCORE, weeklyScoreBoard);
			weeklyScoreBoardModel.weeklyScoreNotification = true;

			// Store user rank after updating scoreboardScore on back end
			Messenger.Broadcast (MessengerEvents.STORE_USER_RANK);
		}

	}
}
