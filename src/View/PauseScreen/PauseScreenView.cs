/*
 * Drives the in-game pause screen: it shows the current score, the mission set title, the current
 * and next multiplier and a bar filled by completed mission goals, and turns clicks on its buttons
 * into messenger broadcasts. Start injects the models, fills the labels, subscribes to score and
 * mission messages and records the bar's full width. After that, the message handlers keep the
 * labels and the bar up to date. OnEnable and OnDisable pair the click subscription, so this
 * handler reacts only while the screen is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;

namespace View.PauseScreen
{
	public class PauseScreenView : MonoBehaviour 
	{
		public GameObject score;
		public GameObject missionGoalTitle;
		
		public GameObject menuButton;
		public GameObject settingsButton;
		public GameObject resumeButton;
		public GameObject encyclopediaButton;
		
		public GameObject currentMultipler;
		public GameObject nextMultipler;
		public GameObject multiplierBar;
		public GameObject maxQuestHolder;
		public GameObject missionHolder;

		private UILabel missionGoalTitleLabel;
		private UILabel currentMultiplerLabel;
		private UILabel nextMultiplerLabel;
		private UILabel scoreLabel;

		private float barScaleX;

		[Inject]
		public ScoreModel scoreModel{ private get; set; }

		[Inject]
		public MissionModel missionModel { private get; set; }

		public void Start()
		{
			// Injection must come first, since SetUpLabels reads scoreModel and missionModel
			// straight away.
			MonoInjection.Inject (this);

			SetUpLabels ();
			Listeners();

			PopingButtonUtil.Pop(resumeButton);
			// The bar's full width is captured before any scaling, so each completed goal can be
			// sized as a third of it.
			barScaleX = multiplierBar.transform.localScale.x;
			BarScale (0);
			HolderToDisplay ();
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			// On first activation Unity runs OnEnable before Start, so missionModel can still be
			// null here; HolderToDisplay checks for that.
			HolderToDisplay ();
		}

		/// <summary>
		/// Shows the mission holder while missionSetPosition is below the number of mission goal
		/// sets, and the max-quest holder once it reaches or passes that number.
		/// </summary>
		private void HolderToDisplay()
		{
			if (missionModel != null && MissionData.GetMissionGoals () != null) {
				int missionSetPosition = missionModel.missionSetPosition;
				if (missionSetPosition < MissionData.GetMissionGoals ().Count) {
					maxQuestHolder.SetActive (false);
					missionHolder.SetActive (true);
				} else {
					maxQuestHolder.SetActive (true);
					missionHolder.SetActive (false);
				}
			}
		}

		private void BarScale(int val)
		{
			Coroutiner.StartCoroutine(ScaleBar());
		}

		IEnumerator ScaleBar()
		{
			// After the end of the frame, the bar is scaled to a third of the recorded width per
			// completed goal: with barScaleX 0.9 and two of goals 0-2 complete, x becomes 0.6.
			yield return new WaitForEndOfFrame ();
			int count = 0;
			float percentage = barScaleX/3;
			if(missionModel.GetMissionGoalComplete(0))
				count++;
			if(missionModel.GetMissionGoalComplete(1))
				count++;
			if(missionModel.GetMissionGoalComplete(2))
				count++;
			
			float scale = percentage*count;
			Vector3 barScale = multiplierBar.transform.localScale;
			multiplierBar.transform.localScale = new Vector3 (scale, barScale.y, barScale.z);

			// Once every mission set is done, the scale read before this call is written back, so
			// the bar keeps its earlier width.
			if (MissionData.GetMissionGoals () != null && missionModel.missionSetPosition >= MissionData.GetMissionGoals ().Count) {
				multiplierBar.transform.localScale = new Vector3(barScale.x, barScale.y, barScale.z);
			}
		}

		private void SetUpLabels()
		{
			scoreLabel = score.GetComponent<UILabel>();
			ScoreUpdate (scoreModel.score);

			missionGoalTitleLabel = missionGoalTitle.GetComponent<UILabel>();
			currentMultiplerLabel = currentMultipler.GetComponent<UILabel>();
			nextMultiplerLabel = nextMultipler.GetComponent<UILabel>();
			MissionCompleteUpdate();
		}

		private void Listeners()
		{
			Messenger.AddListener<int>("SCORE_UPDATE", ScoreUpdate);
			Messenger.AddListener("MISSION_COMPLETE", MissionCompleteUpdate);
			Messenger.AddListener<int> ("MISSION_GOAL_COMPLETE", BarScale);
		}

		private void MissionCompleteUpdate()
		{
			string missionString = Localization.instance.Get ("menuScreenMissionSet");
			// missionSetPosition is zero-based, so position 0 is titled set 1.
			missionGoalTitleLabel.text = missionString + " " + (missionModel.missionSetPosition + 1);

			// Past the last set the multipliers are shown one lower: with 5 sets, position 5 shows
			// x5 and x6, while position 2 shows x3 and x4.
			if (MissionData.GetMissionGoals () != null && missionModel.missionSetPosition >= MissionData.GetMissionGoals ().Count) {
				currentMultiplerLabel.text = "x" + missionModel.missionSetPosition;
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1);
			} else {
				currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1);
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 2);
			}
			HolderToDisplay ();
		}

		private void ScoreUpdate(int value)
		{
			scoreLabel.text = Localization.instance.Get ("pauseMenuScore") + " " + scoreModel.score;
		}
		
		private void OnClickDelegate(GameObject obj)
		{
			// The clicked object comes from UICamera's current touch rather than the argument, and
			// each button is tested in turn.
			if(UICamera.currentTouch.current != null)
			{ 
				GameObject hit = UICamera.currentTouch.current;
			
				if(hit == menuButton)
					Messenger.Broadcast("QUIT_SCREEN");
				if (hit == settingsButton)
					Messenger.Broadcast ("SETTINGS");
				if (hit == resumeButton)
					ResumeButton ();
				if (hit == encyclopediaButton)
					Messenger.Broadcast ("ENCYCLOPEDIA_SCREEN");
			}
		}
		
		private void ResumeButton()
		{
			Messenger.Broadcast("PAUSESCREEN_RESUME");
			Messenger.Broadcast("START_COUNTDOWN");
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}

	}
}
