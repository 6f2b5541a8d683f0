/*
 * Shows the weekly leaderboard: a loading icon until data arrives, a connect prompt when the data
 * is not from the backend, then one row per entry laid out in a grid, with the scroll panel sprung
 * to the user's row. Rows are built once per view instance from the presentation's sorted list.
 * They are tracked in the presentation's panelObjects list so they can be destroyed later. The
 * time-left and week labels refresh about once a second, and the layout shifts when adverts are
 * shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;
using Presenter;

namespace View.WeeklyScoreBoardView
{
	public class WeeklyScoreBoardGameView : AbstractView
	{
		public GameObject weeklyScoreBoardPanel;
		public GameObject weeklyScoreBoardRankPanel;
		public GameObject grid;
		public GameObject panel;
		public GameObject windowRoot;
		public GameObject loadingIcon;
		public GameObject bottomBar;
		public GameObject flag;
		public GameObject timeLeftText;
		public GameObject weekTitle;
		public GameObject connectHolder;
		public GameObject connectButton;

		[Inject] public WeeklyScoreBoardScreenPresentation presentation {private get;set;}
		
		private UIGrid parentGrid;
		private UISprite flagSprite;
		private UILabel timeLeftLabel;
		private UILabel weekTitleLabel;
		private Vector3 panelPos;
		private bool leaderboardHasData = false;
		/// <summary>
		/// Guards DisplayLeaderBoardData so rows are built only on the first data delivery; later
		/// deliveries only update the loading and connect state.
		/// </summary>
		private bool firstTimeData = true;
		private float time;
		/// <summary>
		/// Passed to GetUserLeaderboardPanelPosition; AdvertLayout sets it to 5 with adverts and 6
		/// without.
		/// </summary>
		private int leaderBoardPanelPositionOffset = 6;

		public override void Start()
		{
			base.Start();
			// The panel's starting position is the base that Reposition offsets from.
			panelPos = panel.transform.localPosition;
			firstTimeData = true;
			SetUpComponenets();
			
			presentation.RegisterPropertyUpdate(presentation.weeklyScoreBoardDataChanged, WeeklyScoreBoardLoaded);
			presentation.RegisterPropertyUpdate(presentation.weeklyScoreDataNotLoaded, DataNotLoaded);
			DisplayLoading();
			
			// Data the presentation already holds is shown at once, without waiting for a change
			// notification.
			if(presentation.leaderBoard != null && presentation.leaderBoard.Count > 0)
			{
				WeeklyScoreBoardLoaded();
			}
			
			AdvertLayout();
			SetUpdateLabels();
			if(presentation.dataFromBackend == false)
			{
				DataNotLoaded();		
			}
			time = Time.realtimeSinceStartup;
		}
		
		public override void OnEnable()
		{
			base.OnEnable();
			if(presentation != null && presentation.leaderBoard.Count > 0)
			{
				WeeklyScoreBoardLoaded();
			}
	
			if(leaderboardHasData == false)
			{
				DisplayLoading();
			}
			
			if(presentation != null && presentation.dataFromBackend == false)
			{
				DataNotLoaded();
			}
		}
		
		public void Update()
		{
			// Uses real time, so the labels keep refreshing even when Time.timeScale is zero.
			if((Time.realtimeSinceStartup - time) > 1f)
			{
				SetUpdateLabels();
				time = Time.realtimeSinceStartup;		
			}
		}
		
		private void SetUpComponenets()
		{
			parentGrid = grid.GetComponent<UIGrid>();
			timeLeftLabel = timeLeftText.GetComponent<UILabel>();
			weekTitleLabel = weekTitle.GetComponent<UILabel>();
			flagSprite = flag.GetComponent<UISprite>();
			flagSprite.spriteName = presentation.GetFlagToDisplay();
		}

		private void SetUpdateLabels()
		{
			timeLeftLabel.text = presentation.GetReadableTimeRemaining();
			string tempText = Localization.instance.Get("weeklyScoreBoardWeek");
			string week = presentation.GetCurrentWeek().ToString();
			weekTitleLabel.text = string.Format(tempText, week);
		}
		
		private void AdvertLayout()
		{
			UIPanel uiPanel = panel.GetComponent<UIPanel>();
			Vector3 gridPos = grid.transform.localPosition;
			if(presentation.DisplayAdverts())
			{
				grid.transform.localPosition = new Vector3(gridPos.x, 120, gridPos.z);
				windowRoot.transform.localPosition = new Vector3(0, -126, 0);
				uiPanel.clipRange = new Vector4(0, 0, 1800, 420);
				bottomBar.transform.localPosition = new Vector3(0, -187, 0);
				leaderBoardPanelPositionOffset = 5;
			}
			else
			{
				grid.transform.localPosition = new Vector3(gridPos.x, 160, gridPos.z);
				windowRoot.transform.localPosition = new Vector3(0, -174, 0);
				uiPanel.clipRange = new Vector4(0, 0, 1800, 515);
				bottomBar.transform.localPosition = new Vector3(0, -285, 0);
				leaderBoardPanelPositionOffset = 6;
			}
		}
		
		private void WeeklyScoreBoardLoaded()
		{
			Coroutiner.StartCoroutine(DisplayLeaderBoardData());
		}

		private IEnumerator DisplayLeaderBoardData()
		{
			// Yields a frame before touching the objects; rows are built one more frame after
			// sorting.
			yield return null;
			
			loadingIcon.SetActive(false);

			if(presentation.leaderBoard != null && presentation.leaderBoard.Count > 0)
			{	
				leaderboardHasData = true;
				connectHolder.SetActive(false);
			}
			
			if(firstTimeData)
			{
				firstTimeData = false;
				presentation.SortLeaderBoard();
				yield return null;
				ClearLeaderBoard();
				PopulateLeaderBoard(presentation.leaderBoard);
			}
		}
		
		private void ClearLeaderBoard()
		{
			// Destroys the rows recorded by earlier builds before new ones are added.
			foreach(GameObject gameObject in presentation.panelObjects)
			{
				GameObject.Destroy(gameObject);
			}
			presentation.panelObjects.Clear();
		}

		private void PopulateLeaderBoard(List<WeeklyScoreBoardDataAndRanks> leaderBoard)
		{
			for(int i = 0; i < leaderBoard.Count; i ++)
			{
				WeeklyScoreBoardDataAndRanks leaderBoardData = leaderBoard[i];

				// Entries flagged rank get the rank panel prefab; all other entries get the
				// standard row prefab.
				if(leaderBoardData.rank)
				{
					GameObject temp = CreatePanelObject(weeklyScoreBoardRankPanel, i);
					WeeklyScoreBoardRankPanel leaderBoardPanel = temp.GetComponent<WeeklyScoreBoardRankPanel>();
					leaderBoardPanel.ranks = leaderBoardData;
				}
				else
				{
					GameObject temp = CreatePanelObject(weeklyScoreBoardPanel, i);
					WeeklyScoreBoardPanel leaderBoardPanel = temp.GetComponent<WeeklyScoreBoardPanel>();
			
					leaderBoardPanel.leaderBoardData = leaderBoardData;
				}
			}
		
			Coroutiner.StartCoroutine(Reposition());
		}
		
		private GameObject CreatePanelObject(GameObject panelObj, int i)
		{
			GameObject temp = (GameObject)Instantiate(panelObj);
			temp.name = i.ToString() + "WeeklyScoreBoardRanks";
			// Every row, from either prefab, takes the rank panel's layer, is parented to the grid
			// at unit scale and zero position, and is recorded for ClearLeaderBoard.
			temp.layer = weeklyScoreBoardRankPanel.layer;
			temp.transform.parent = grid.transform;
			temp.transform.localScale = Vector3.one;
			temp.transform.localPosition = Vector3.zero;
			temp.SetActive(true);
			presentation.panelObjects.Add(temp);
			return temp;
		}

		private IEnumerator Reposition()
		{
			// Waits for the end of the frame so the new rows exist before the grid lays them out.
			yield return new WaitForEndOfFrame();
			parentGrid.Reposition();

			int panelPosition = presentation.GetUserLeaderboardPanelPosition(leaderBoardPanelPositionOffset);
			// Each position step moves the panel 95 units: position 3 springs it to 285 above its
			// starting y.
			float panelY = panelPos.y + (95 * panelPosition);
			Vector3 uiPanelVector = new Vector3(panelPos.x, panelY, panelPos.z);
			SpringPanel.Begin(panel, uiPanelVector, 10f);
		}
		
		private void DisplayLoading()
		{
			loadingIcon.SetActive(true);
			connectHolder.SetActive(false);
		}
		
		private void DataNotLoaded()
		{
			// Once any data has been shown, a failed load no longer replaces it with the connect
			// prompt.
			if(leaderboardHasData == false)
			{
				loadingIcon.SetActive(false);
				connectHolder.SetActive(true);
			}
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == connectButton)
			{
				presentation.ConnectButton();
				DisplayLoading();
			}
		}
	}
}
