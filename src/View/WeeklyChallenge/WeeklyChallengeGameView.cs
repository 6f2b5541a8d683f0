/*
 * Shows the in-game weekly challenge entry: a collected/max token count, a holder that the
 * presentation decides to show or hide, and the icon of the current token type. Changes to
 * presentation properties re-run the count label and the visibility check, and the grid is re-laid
 * out after each visibility change.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Entity;
using IoC;

namespace View.WeeklyChallenge
{
	public class WeeklyChallengeGameView : MonoBehaviour
	{
		[Inject] public WeeklyChallengeGamePresentation presentation {private get;set;}

		public GameObject parent;
		public GameObject challengeHolder;
		public GameObject amountText;
		public List<GameObject> icons;
		
		private UIGrid parentGrid;
		private UILabel amountLabel;
		private StringBuilder stringBuilder;

		public void Start()
		{
			MonoInjection.Inject(this);
			// Components must be cached first, because Display and AmountLabel write to them.
			SetUpComponents();
			Display();
			SetUpIcon();
			
			presentation.RegisterPropertyUpdate(presentation.collectedPropertyChange, AmountLabel);
			presentation.RegisterPropertyUpdate(presentation.completedPropertyChange, Display);
		}

		private void SetUpComponents()
		{
			stringBuilder = new StringBuilder();
			parentGrid = parent.GetComponent<UIGrid>();
			parentGrid.Reposition();
			amountLabel = amountText.GetComponent<UILabel>();
			AmountLabel();
		}

		private void AmountLabel()
		{
			// Setting Length to zero reuses the builder; 3 collected of 10 gives "3/10".
			stringBuilder.Length = 0;
			string collected = presentation.collected.ToString();
			string split = "/";
			string maxTokens = presentation.maxTokens.ToString();
			stringBuilder.Append(collected);
			stringBuilder.Append(split);
			stringBuilder.Append(maxTokens);
			amountLabel.text = stringBuilder.ToString();
		}
		
		private void Display()
		{
			bool display = presentation.Display();
			challengeHolder.SetActive(display);
			parentGrid.Reposition();
		}
		
		private void SetUpIcon()
		{
			for(int i = 0; i < icons.Count; i++)
			{
				icons[i].SetActive(false);
			}
			
			int rewardsAmount = presentation.weeksCompleted;
			// Repeated subtraction reduces weeks completed modulo the number of token types: 7
			// weeks with 3 types goes 7, 4, 1, so icon 1 is shown.
			while(rewardsAmount >= presentation.differentTypeOfTokens)
			{
				rewardsAmount -= presentation.differentTypeOfTokens;
			}
			
			icons[rewardsAmount].SetActive(true);
		}
	}
}
