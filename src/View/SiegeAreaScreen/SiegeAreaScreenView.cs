/*
 * Shows a siege banner and a remaining-kills counter once a siege area starts. A SIEGE_AREA
 * message registers three handlers: the end of area movement shows the banner through the pop-up
 * system and, after a delay, the counter; kill updates refresh the counter; area clean-up scales
 * the counter down and hides it. The counter is recomputed from the injected area model at the end
 * of the frame after each trigger.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Entity;

namespace View.SiegeAreaScreen
{
	public class SiegeAreaScreenView : MonoBehaviour
	{
		public GameObject siegeHolder;
		public GameObject siegeText;
		public GameObject siegeCounterHolder;
		public GameObject siegeCounterText;
		[Inject] public AreaModel areaModel {private get;set;}
		[Inject] public IGenerateAreaModel generateAreaModel {private get; set;}
		private UILabel siegeLabel;
		private UILabel siegeCounterLabel;
		
		public void Start()
		{
			MonoInjection.Inject(this);
			siegeHolder.SetActive(false);
			siegeCounterHolder.SetActive(false);
			SetUpLabels();
			Listeners();
		}
		
		private void SetUpLabels()
		{
			siegeLabel = siegeText.GetComponent<UILabel>();
			siegeCounterLabel = siegeCounterText.GetComponent<UILabel>();
		}
	
		private void Listeners()
		{
			Messenger.AddListener("SIEGE_AREA", SiegeArea);
		}
		
		private void SiegeArea()
		{
			Messenger.AddListener("END_AREA_MOVEMENT", DisplaySiegeAreaHolder);
			Messenger.AddListener("AREA_KILLS_UPDATED", SiegeCounterUpdate);
			Messenger.AddListener<AllowDropCoins>("CLEAN_UP_AREA", RemoveSiegeCounter);
		}
		
		private void DisplaySiegeAreaHolder()
		{
			// Unsubscribes itself first, so the banner is shown only once for each SIEGE_AREA
			// registration.
			Messenger.RemoveListener("END_AREA_MOVEMENT", DisplaySiegeAreaHolder);
			SiegeLabelText();
			PopUpData popUpData = new PopUpData();
			popUpData.popUp = siegeHolder;
			popUpData.length = 2.4f;
			popUpData.audioType = AudioType.BannerAppear;
			Messenger.Broadcast("DISPLAY_POP_UP", popUpData);
			StartCoroutine(DisplaySiegeCounter());
			StartCoroutine(SiegeCounterAmount());
		}
		
		private IEnumerator DisplaySiegeCounter()
		{
			// Waits 2.6 seconds, longer than the 2.4-second length given to the banner pop-up,
			// then pops the counter in from 90% to full scale.
			yield return new WaitForSeconds(2.6f);
			siegeCounterHolder.SetActive(true);
			siegeCounterHolder.transform.localScale = new Vector3(0.9f,0.9f,1f);
			TweenScale.Begin(siegeCounterHolder, 0.1f, Vector3.one);
			SiegeCounterUpdate();
		}
		
		private void SiegeLabelText()
		{
			string temp = Localization.instance.Get("gameSiegeLabel");
			string kills = generateAreaModel.GetKillsNeedeToEndCurrentArea().ToString();
			siegeLabel.text = string.Format(temp, kills);
		}
		
		private void SiegeCounterUpdate()
		{
			StartCoroutine(SiegeCounterAmount());
		}
		
		private IEnumerator SiegeCounterAmount()
		{
			// Reads the model after the frame ends. Remaining kills are clamped at zero: 20 needed
			// with 23 made gives -3, which is shown as 0.
			yield return new WaitForEndOfFrame();
			int counter = areaModel.killsNeededToEndArea - areaModel.areaCurrentKills;
			counter = (counter < 0) ? 0 : counter;
			siegeCounterLabel.text = counter.ToString();
		}
		
		private void RemoveSiegeCounter(AllowDropCoins allowDropCoins)
		{
			Vector3 localScale = new Vector3(0.9f,0.9f,1f);
			TweenScale.Begin(siegeCounterHolder, 0.1f, localScale).onFinished = delegate (UITweener tween){
				siegeCounterHolder.SetActive(false);
			};
		}
	}
}
