/*
 * Fills the level-up popup each time the presentation raises levelUpPropertyChanged. The title
 * shows the one-based mission set and the multiplier shows the set position plus two. Only the
 * icon that matches the reward type is shown, with its value. Start hands levelUpHolder to the
 * presentation.
 */
using UnityEngine;

namespace View.LevelUpScreen
{
	public class LevelUpScreenView : MonoBehaviour 
	{
		public GameObject levelUpHolder;
		public GameObject title;
		public GameObject multiplierText;
		public GameObject coins;
		public GameObject coinsText;
		public GameObject ruby;
		public GameObject rubyText;
		
		private UILabel titleLabel;
		private UILabel multiplierLabel;
		private UILabel rubyLabel;
		private UILabel coinsLabel;
		
		[IoC.Inject]
		public LevelUpScreenPresentation presentation { private get; set; }
		
		public void Start()
		{
			MonoInjection.Inject ( this );
			SetUpLabels ();
			presentation.viewGameObject = levelUpHolder;
			presentation.RegisterPropertyUpdate ( presentation.levelUpPropertyChanged, PropertiesUpdated );
		}

		private void SetUpLabels()
		{
			titleLabel = title.GetComponent<UILabel> ();
			multiplierLabel = multiplierText.GetComponent<UILabel> ();
			rubyLabel = rubyText.GetComponent<UILabel> ();
			coinsLabel = coinsText.GetComponent<UILabel> ();
		}

		private void PropertiesUpdated()
		{
			string localisationString = Localization.instance.Get("levelUpScreenViewCoinsLevel");
			titleLabel.text = string.Format(localisationString, (presentation.missionSetPosition + 1).ToString());

			// Example: missionSetPosition 0 gives title level 1 and multiplier "x2".
			string multiplierText = "x" + (presentation.missionSetPosition + 2).ToString();
			multiplierLabel.text = multiplierText;

			// Both reward icons are hidden first, so a reward other than Coins250 or Ruby1 shows
			// neither.
			coins.SetActive (false);
			ruby.SetActive (false);

			if(presentation.reward == MissionReward.Coins250)
			{
				coins.SetActive (true);
				coinsLabel.text = presentation.rewardValue.ToString();
			}
			else if(presentation.reward == MissionReward.Ruby1)
			{
				ruby.SetActive (true);
				rubyLabel.text = presentation.rewardValue.ToString();
			}
		}
	}
}
