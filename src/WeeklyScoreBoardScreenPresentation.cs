using System.Collections.Generic;
using Backend.Shared.Model;
using IoC;
using Models.Adverts;
using UnityEngine;

/// <summary>
/// Weekly scoreboard, opened from the goals panel and also shown on the game-over screen. The
/// scores come from the start-up sync; the views are told when they arrive or fail to.
/// </summary>
public class WeeklyScoreBoardScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public WeeklyScoreBoardModel weeklyScoreBoardModel { private get; set; }
	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	[Inject]
	public UserAccountModel userAccountModel { private get; set; }
	[Inject]
	public SettingsModel settingsModel { private get; set; }
	[Inject]
	public AdvertModel advertModel { private get; set; }

	public readonly string weeklyScoreBoardDataChanged = "weeklyScoreBoardDataChanged";
	public readonly string weeklyScoreDataNotLoaded = "weeklyScoreDataNotLoaded";

	/// <summary>
	/// The rows the view made. They are kept here, so a later view can destroy an earlier one's rows.
	/// </summary>
	public List<GameObject> panelObjects { get; private set; }

	/// <summary>
	/// False until the server has sent the scoreboard, and again after a failed request.
	/// </summary>
	public bool dataFromBackend { get; private set; }

	public WeeklyScoreBoardScreenPresentation() {}

	/// <summary>
	/// Scores and rank thresholds, highest first, as the sort command leaves them.
	/// </summary>
	public List<WeeklyScoreBoardDataAndRanks> leaderBoard {
		get { return weeklyScoreBoardModel.leaderBoard; }
	}

	public void OnInject() {
		Messenger.AddListener("WEEKLY_SCORE_BOARD_SCREEN", DisplayScreen);
		Messenger.AddListener("MENU_SCREEN", HideScreen);
		panelObjects = new List<GameObject>();
		Listeners();
	}

	protected override void SetScreen() {
		analyticsScreen = "WEEKLY_SCORE_BOARD_SCREEN";
		screen = screenModel.weeklyScoreBoardScreen;
	}

	/// <summary>
	/// Seeing the board clears the new-score alert that the menu counts on its badge.
	/// </summary>
	protected override void DisplayScreen() {
		weeklyScoreBoardModel.weeklyScoreNotification = false;
		base.DisplayScreen();
		// Last week's prize, not yet claimed, shows over the board.
		if(weeklyScoreBoardModel.unclaimedPrize) {
			Messenger.Broadcast("WEEKLY_SCORE_BOARD_PRIZES_SCREEN");
		}
	}

	/// <summary>
	/// WeeklyScoreBoardController is built before this presentation, so the scores are already
	/// stored and sorted when DataLoaded runs.
	/// </summary>
	void Listeners() {
		Messenger.AddListener<WeeklyScoreBoardDTO>(MessengerEvents.WEEKLY_SCORE_BOARD_DATA, DataLoaded);
		Messenger.AddListener(WeeklyScoreBoardMessage.NO_CONNECTION, DataNotLoaded);
	}

	void DataLoaded(WeeklyScoreBoardDTO weeklyScoreBoardDTO) {
		dataFromBackend = true;
		UpdateProperty(weeklyScoreBoardDataChanged);
	}

	void DataNotLoaded() {
		dataFromBackend = false;
		UpdateProperty(weeklyScoreDataNotLoaded);
	}

	/// <summary>
	/// Sorting again puts this device's latest best weekly score into the player's row.
	/// </summary>
	public void SortLeaderBoard() {
		Messenger.Broadcast(MessengerEvents.SORT_WEEKLY_SCORE_BOARD);
	}

	/// <summary>
	/// How many rows to scroll so the player's row shows: its position less the offset, and 0 when
	/// it is within the offset or not in the list.
	/// </summary>
	public int GetUserLeaderboardPanelPosition(int offset) {
		for(int i = 0; i < leaderBoard.Count; i++) {
			if(!leaderBoard[i].rank && leaderBoard[i].id == userAccountModel.id) {
				if(i > offset) {
					return i - offset;
				}
				return 0;
			}
		}
		return 0;
	}

	public bool IsCurrentUser(int id) {
		return id == userAccountModel.id;
	}

	/// <summary>
	/// Where the rank of a score stands against the rank saved for last week; a lower rank id is a
	/// higher rank, and no rank (-1) is below every rank.
	/// </summary>
	public RankPosition GetRankPosition(int score) {
		int previousRank = weeklyScoreBoardModel.GetRankForPreviousWeek();
		int rank = weeklyScoreBoardModel.GetRank(score);
		if(previousRank == weeklyScoreBoardModel.NO_PREVIOUS_WEEK) {
			return RankPosition.NEW;
		}
		if(rank != -1 && rank < previousRank) {
			return RankPosition.UP;
		}
		if(rank == -1 || rank > previousRank) {
			return RankPosition.DOWN;
		}
		return RankPosition.SAME;
	}

	public int GetTrophyCountForRank(int rank) {
		return weeklyScoreBoardModel.GetTrophyCountForRank(rank);
	}

	public int GetCurrentWeek() {
		return weeklyScoreBoardModel.currentWeek;
	}

	/// <summary>
	/// The board is per language (a score's country is the language it was sent with), so the flag
	/// sprite is named after the current language.
	/// </summary>
	public string GetFlagToDisplay() {
		return settingsModel.language.ToString();
	}

	/// <summary>
	/// The board runs on the same weekly clock as the weekly challenge.
	/// </summary>
	public string GetReadableTimeRemaining() {
		return weeklyChallengeModel.GetReadableTimeRemaining();
	}

	/// <summary>
	/// Asks the server again; the answer comes back as WEEKLY_SCORE_BOARD_DATA or as no connection.
	/// </summary>
	public void ConnectButton() {
		Messenger.Broadcast("BULK_CLIENT_INIT");
	}

	public bool DisplayAdverts() {
		return advertModel.displayAdverts;
	}

	public void BackButton() {
		Messenger.Broadcast("MENU_SCREEN");
	}
}
