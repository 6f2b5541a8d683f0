/*
 * Drives the menu's mission-goals panel. It shows the current mission set number, the current and
 * next score multiplier, and a bar that fills by thirds as the set's three goals complete. It also
 * shows the platform-specific achievement and leaderboard buttons. Start caches labels, subscribes
 * to Messenger events and records the bar's full width before the first rescale. Later
 * MISSION_COMPLETE and MISSION_GOAL_COMPLETE broadcasts refresh the labels and the bar. Once
 * missionSetPosition reaches the number of goal sets in MissionData, the mission holder is swapped
 * for the max-quest holder, and button presses become Messenger broadcasts.
 */
using System.Collections;
using UnityEngine;

namespace View.MenuScreen.MissionGoalsScreen {
	public class MissionGoalsScreenView : AbstractView {
		public GameObject missionGoalTitle;
		public GameObject currentMultipler;
		public GameObject nextMultipler;
		public GameObject multiplierBar;
		public GameObject maxQuestHolder;
		public GameObject missionHolder;
		public GameObject settingsButton;
		public GameObject achievementsButton;
		public GameObject fbLeaderboardButton;
		public GameObject infoButton;
		public GameObject iosAchievements;
		public GameObject googleAchievements;
		public GameObject googlePlus;
		public GameObject amazonAchievements;
		public GameObject questNewContent;
		public GameObject weeklyScoreButton;
		public GameObject encyclopediaButton;

		/// <summary>
		/// Chooses which Google icon SetGoogleActive shows: true for the achievements icon, false
		/// for the Google Plus icon.
		/// </summary>
		private bool googleAchievementsIcon;

		private UILabel missionGoalTitleLabel;
		private UILabel currentMultiplerLabel;
		private UILabel nextMultiplerLabel;

		/// <summary>
		/// Full bar width as laid out in the scene; ScaleBar divides it into thirds, so it must be
		/// read before the bar is first resized.
		/// </summary>
		private float barScaleX;

		[IoC.Inject]
		public MissionModel missionModel { private get; set; }

		[IoC.Inject]
		public MenuScreenPresentation menuScreenPresentation {private get; set; }

		[IoC.Inject]
		public MenuScreenModel menuScreenModel { private get; set; }

		[IoC.Inject]
		public IAchievementLeaderboard achievementLeaderboard { private get; set; }

		public override void Start()
		{
			base.Start();
			SetUpLabels();
			Listeners();

			// Read here, after BarScale is only scheduled below; ScaleBar waits for the end of the
			// frame, so this still sees the scene width.
			barScaleX = multiplierBar.transform.localScale.x;

			HolderToDisplay();
			BarScale(0);
			SetUpAchievements();
			DisplayEncyclopediaButton();

			questNewContent.SetActive(false);
		}

		private void SetUpLabels()
		{
			missionGoalTitleLabel = missionGoalTitle.GetComponent<UILabel>();
			currentMultiplerLabel = currentMultipler.GetComponent<UILabel>();
			nextMultiplerLabel = nextMultipler.GetComponent<UILabel>();

			// Filling the labels waits for the end of the frame; this runs on every OnEnable as
			// well as in Start.
			StartCoroutine(SetUpMissionComplete());
		}

		private void Listeners()
		{
			Messenger.AddListener("MISSION_COMPLETE", MissionCompleteUpdate);
			Messenger.AddListener<int>("MISSION_GOAL_COMPLETE", BarScale);
			Messenger.AddListener("SHOW_ACHIEVEMENT_ICON", SetGoogleAchiements);
			Messenger.AddListener("SHOW_GOOGLE_PLUS_ICON ", SetGooglePlusIcon);
		}

		public override void OnEnable()
		{
			HolderToDisplay();
			SetUpLabels();
			base.OnEnable();
		}

		private void HolderToDisplay()
		{
			// Does nothing until the model is injected and goal data exists. Example with 3 goal
			// sets: positions 0 to 2 show missionHolder, position 3 or more shows maxQuestHolder.
			if (missionModel != null && MissionData.GetMissionGoals() != null)
			{
				int position = missionModel.missionSetPosition;

				if (position < MissionData.GetMissionGoals().Count)
				{
					maxQuestHolder.SetActive(false);
					missionHolder.SetActive(true);
				}
				else
				{
					maxQuestHolder.SetActive(true);
					missionHolder.SetActive(false);
				}
			}
		}

		/// <summary>
		/// The fill is recounted from the model; the broadcast int only triggers the recount.
		/// </summary>
		private void BarScale(int value)
		{
			Coroutiner.StartCoroutine(ScaleBar());
		} 

		private IEnumerator ScaleBar()
		{
			yield return new WaitForEndOfFrame();

			int count = 0;

			// Each completed goal adds a third of the width: with barScaleX 300 and goals 0 and 2
			// complete, count is 2 and the bar's x scale becomes 200.
			float percentage = barScaleX/3;
			if (missionModel.GetMissionGoalComplete(0))
			{
				count++;
			}

			if (missionModel.GetMissionGoalComplete(1))
			{
				count++;
			}

			if (missionModel.GetMissionGoalComplete(2))
			{
				count++;
			}

			float scale = percentage*count;
			Vector3 barScale = multiplierBar.transform.localScale;
			multiplierBar.transform.localScale = new Vector3(scale, barScale.y, barScale.z);


			// barScale was read before the resize, so past the last goal set the bar keeps the
			// width it had before this run.
			if (missionModel.missionSetPosition >= MissionData.GetMissionGoals().Count)
			{
				multiplierBar.transform.localScale = new Vector3(barScale.x, barScale.y, barScale.z);
			}
		}


		private IEnumerator SetUpMissionComplete()
		{
			yield return new WaitForEndOfFrame();
			MissionCompleteUpdate();
		}

		private void MissionCompleteUpdate()
		{
			string petsText = Localization.instance.Get("menuScreenMissionSet");
			missionGoalTitleLabel.text = petsText + " " + (missionModel.missionSetPosition + 1);

			// Past the last set the multipliers are position and position+1; otherwise position+1
			// and position+2. Example with 3 sets: position 1 shows x2 and x3, position 3 shows x3
			// and x4.
			if (missionModel.missionSetPosition >= MissionData.GetMissionGoals().Count)
			{
				currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition).ToString();
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1).ToString();
			}
			else
			{
				currentMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 1).ToString();
				nextMultiplerLabel.text = "x" + (missionModel.missionSetPosition + 2).ToString();
			}


			HolderToDisplay();
		}

		private void SetUpAchievements()
		{
			if(achievementLeaderboard.GetSignedIn())
			{
				SetGoogleAchiements();
			}
			else
			{
				SetGooglePlusIcon();
			}

			AchievementIcon();
		}

		private void SetGoogleAchiements()
		{
			googleAchievementsIcon = true;
			AchievementIcon();
		}

		private void SetGooglePlusIcon()
		{
			googleAchievementsIcon = false;
			AchievementIcon();
		}

		/// <summary>
		/// Sets the chosen Google icon to display and always hides the other one.
		/// </summary>
		private void SetGoogleActive(bool display)
		{
			if (googleAchievementsIcon)
			{
				googleAchievements.SetActive(display);
				googlePlus.SetActive(false);
			}
			else
			{
				googlePlus.SetActive(display);
				googleAchievements.SetActive(false);
			}
		}

		private void AchievementIcon()
		{
			if(BuildVersion.IsGooglePlatform())
			{
				SetGoogleActive(true);
				amazonAchievements.SetActive(false);
			}
			else if(BuildVersion.IsAmazonPlatform())
			{
				amazonAchievements.SetActive(true);
				SetGoogleActive(false);
			}
			else if(BuildVersion.IsTencentPlatform())
			{
				DisplayInfoButton();
			}

			// The iOS icon is hidden whichever branch ran, including when none did.
			iosAchievements.SetActive(false);
		}

		private void DisplayInfoButton()
		{
			infoButton.SetActive(true);

			iosAchievements.SetActive(false);
			SetGoogleActive(false);
			amazonAchievements.SetActive(false);
			
		}

		private void DisplayEncyclopediaButton()
		{
			// The encyclopedia replaces the Facebook leaderboard button only on Tencent builds
			// without the friends leaderboard.
			if (BuildVersion.IsTencentPlatform() && !BuildVersion.TencentFriendsLeaderBoard())
			{
				fbLeaderboardButton.SetActive(false);
				encyclopediaButton.SetActive(true);
			}
			else
			{
				fbLeaderboardButton.SetActive(true);
				encyclopediaButton.SetActive(false);
			}
		}


		protected override void OnClick(GameObject hit)
		{
			// The checks are independent ifs; every button here calls MenuButtonPress before
			// broadcasting except the encyclopedia button, which only broadcasts.
			if (hit == settingsButton)
			{
				menuScreenPresentation.MenuButtonPress();
				Messenger.Broadcast("SETTINGS");
			}

			if (hit == achievementsButton)
			{
				menuScreenPresentation.MenuButtonPress();
				Messenger.Broadcast("SHOW_ACHIEVEMENTS");
			}

			if (hit == fbLeaderboardButton)
			{
				menuScreenPresentation.MenuButtonPress();
				Messenger.Broadcast("LEADER_BOARD_SCREEN");
			}

			if (hit == infoButton)
			{
				menuScreenPresentation.MenuButtonPress();
				Messenger.Broadcast("ABOUT_US_SCREEN");
			}

			if (hit == weeklyScoreButton)
			{
				menuScreenPresentation.MenuButtonPress();
				Messenger.Broadcast("WEEKLY_SCORE_BOARD_SCREEN");
			}

			if (hit == encyclopediaButton)
			{
				Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
			}

		}
	}
}
