/*
 * Hands the pop-up holder to the shared presentation and shows the icon for the current token
 * type, using the same modulo selection as the in-game view: 4 weeks with 3 types shows icon 1.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

namespace View.WeeklyChallenge
{
	public class WeeklyChallengePopUpView : MonoBehaviour
	{
		public GameObject weeklyChallengePopUpHolder;
		public List<GameObject> icons;
		[Inject] public WeeklyChallengeGamePresentation presentation {private get;set;}

		public void Start()
		{
			MonoInjection.Inject(this);
			presentation.weeklyChallengePopUpHolder = weeklyChallengePopUpHolder;
			SetUpIcon();
		}
		
		private void SetUpIcon()
		{
			for(int i = 0; i < icons.Count; i++)
			{
				icons[i].SetActive(false);
			}
			
			int rewardsAmount = presentation.weeksCompleted;
			while(rewardsAmount >= presentation.differentTypeOfTokens)
			{
				rewardsAmount -= presentation.differentTypeOfTokens;
			}
			
			icons[rewardsAmount].SetActive(true);
		}
	}
}
