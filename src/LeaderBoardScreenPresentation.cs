/*
 * Backs the main leaderboard screen. It exposes loaded entries to the view and shows a not-loaded
 * state when loading fails or the player is not logged in. UpdateLeaderBoard merges the current
 * run's score into the current user's entry and re-sorts the model's list in place, highest first.
 * The buttons only broadcast messages, and ConnectButton requests the leaderboard with true where
 * LoadLeaderBoard passes false.
 */
using System;
using System.Collections.Generic;
using IoC;
using UnityEngine;
using Models.Adverts;

public class LeaderBoardScreenPresentation : AbstractPresentation, IInitialize {

	[Inject]
	public LeaderboardModel leaderboardModel{ private get; set;}
	[Inject]
	public ScoreModel scoreModel{ private get; set;}
	[Inject]
	public Models.Adverts.AdvertModel advertModel{private get; set;}

	public List<GameObject> panelObjects{ get; private set;}
	public List<LeaderBoardData> leaderBoard{ get; private set;}
	public readonly string leaderBoardDataChanged = "leaderBoardDataChanged";
	public readonly string dataNotLoaded = "dataNotLoaded";
	
	public LeaderBoardScreenPresentation(){}
	
	public void OnInject(){
		Messenger.AddListener ("LEADER_BOARD_SCREEN", DisplayScreen);
		Messenger.AddListener ("MENU_SCREEN", HideScreen);
		panelObjects = new List<GameObject> ();
		Listeners ();
	}

	protected override void SetScreen(){
		analyticsScreen = "LEADER_BOARD_SCREEN";
		screen = screenModel.leaderBoardScreen;
	}

	void Listeners(){
		Messenger.AddListener ("LEADERBOARD_LOADED", LeaderBoardLoaded);
		Messenger.AddListener ("DATA_NOT_LOADED", DataNotLoaded);
		Messenger.AddListener ("NOT_LOGGED_IN", DataNotLoaded);
	}

	void LeaderBoardLoaded(){
		// Keeps a reference to the model's list, so later in-place sorting by UpdateLeaderBoard
		// shows through leaderBoard too.
		leaderBoard = leaderboardModel.leaderBoardData;
		UpdateProperty (leaderBoardDataChanged);
	}

	public void UpdateLeaderBoard(){
		for (int i = 0; i < leaderboardModel.leaderBoardData.Count; i ++) {
			LeaderBoardData data = leaderboardModel.leaderBoardData [i];
			// Only a current-user entry is updated, and only when this run set or tied the best
			// score and beats the stored entry. For example, a stored 500 with a run of 620 and a
			// best of 620 writes 620, then the loop stops.
			if(data.currentUser){
				if(scoreModel.score >= scoreModel.bestScore && scoreModel.score > data.score){
					data.score = scoreModel.score;
					leaderboardModel.leaderBoardData[i] = data;
					break;
				}
			}
		}
		// Sorting ascending and then reversing gives descending order. List.Sort is not stable, so
		// entries with equal scores can come out in any order.
		leaderboardModel.leaderBoardData.Sort (delegate (LeaderBoardData s1, LeaderBoardData s2) {
			return s1.score.CompareTo(s2.score);
		});
		leaderboardModel.leaderBoardData.Reverse ();
	}

	void DataNotLoaded(){
		UpdateProperty (dataNotLoaded);
	}

	public void LoadLeaderBoard(){
		Messenger.Broadcast ("GET_LEADERBOARD", false);
	}

	public void BackButton(){
		Messenger.Broadcast ("MENU_SCREEN");
	}

	public void ConnectButton(){
		Messenger.Broadcast ("GET_LEADERBOARD", true);
	}

	public void InviteButton(){
		Messenger.Broadcast ("INVITE_FRIENDS");
	}

	public bool DisplayAdverts(){
		return advertModel.displayAdverts;
	}
}
