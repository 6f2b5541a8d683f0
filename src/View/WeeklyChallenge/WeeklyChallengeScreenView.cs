/*
 * Fills the weekly challenge screen from its presentation: labels for time, remaining tokens,
 * reward and next challenge, a progress bar scaled by tokens collected, one revealed token per
 * completed week, and per-type counts of tokens earned. Start builds everything once. Each enable
 * refreshes the labels and restarts a one-second loop that updates the time and next-challenge
 * labels. The back button defers to the presentation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Stateless;
using Entity;
using IoC;
using Model;
using StateManager.GameEvent;

namespace View.WeeklyChallenge
{
	public class WeeklyChallengeScreenView : AbstractView
	{
		[Inject] public WeeklyChallengeScreenPresentation presentation {private get;set;}
		
		public GameObject backButton;
		public GameObject timeRemaining;
		public GameObject remainingTokens;
		public GameObject rubyAmount;
		public GameObject tokenName;
		public GameObject rewardsTop;
		public GameObject completeTop;
		public GameObject nextChallenge;
		public GameObject challengeBar;
		public List<WeeklyChallengeToken> weeklyChallengeTokens;
		public List<GameObject> topRewardIcons;
		public List<GameObject> tokenCountLabels;

		private List<int> tokenCount;

		private UILabel timeRemainingLabel;
		private UILabel remainingTokensLabel;
		private UILabel rubyAmountLabel;
		private UILabel tokenNameLabel;
		private UILabel nextChallengeLabel;
		private float barScaleX;

		public override void Start()
		{	
			base.Start();
			// The bar's initial x scale is taken as the full-bar width that ScaleBar divides up.
			barScaleX = challengeBar.transform.localScale.x;
			tokenCount = new List<int>();

			// tokenCount gets one zero for each count label; SetUpRewardIcons indexes both lists
			// by token type.
			for(int i = 0; i < tokenCountLabels.Count; i++)
			{
				tokenCount.Add(0);
				UILabel labelCount = tokenCountLabels[i].GetComponent<UILabel>();
				labelCount.text = "0";
			}

			SetUpLabels();
			SetUpComplete();
			ScaleBar();
			SetUpTokens();
			SetUpRewardIcons();
		}

		public override void OnEnable()
		{
			// On the first enable, before Start runs, presentation is null and Start sets the
			// labels instead. SetTime waits a second before its first write, by which time Start
			// has cached the labels.
			if(presentation != null)
			{
				SetUpLabels();
			}
			StartCoroutine(SetTime());
			base.OnEnable();
		}

		private void SetUpLabels()
		{
			timeRemainingLabel = timeRemaining.GetComponent<UILabel>();
			timeRemainingLabel.text = presentation.GetReadableTimeRemaining();

			remainingTokensLabel = remainingTokens.GetComponent<UILabel>();
			remainingTokensLabel.text = presentation.GetRemainingTokens();

			rubyAmountLabel = rubyAmount.GetComponent<UILabel>();
			rubyAmountLabel.text = "x " + presentation.GetRewardAmount().ToString();

			tokenNameLabel = tokenName.GetComponent<UILabel>();
			tokenNameLabel.text = presentation.GetTokenName();

			nextChallengeLabel = nextChallenge.GetComponent<UILabel>();
			nextChallengeLabel.text = presentation.GetNextChallenge();
		}

		private void SetUpComplete()
		{
			if(presentation.GetComplete())
			{
				rewardsTop.SetActive(false);
				completeTop.SetActive(true);
			}
			else
			{
				rewardsTop.SetActive(true);
				completeTop.SetActive(false);
			}
		}
		
		private IEnumerator SetTime()
		{
			yield return new WaitForSeconds(1);
			timeRemainingLabel.text = presentation.GetReadableTimeRemaining();
			nextChallengeLabel.text = presentation.GetNextChallenge();
			// Restarts itself, so the labels refresh every second while the object is active;
			// Unity stops the loop on deactivation, and OnEnable starts a new one.
			StartCoroutine(SetTime());
		}

		private void SetUpTokens()
		{
			for(int i = 0; i < weeklyChallengeTokens.Count; i++)
			{
				weeklyChallengeTokens[i].token.SetActive(false);
				weeklyChallengeTokens[i].questionMark.SetActive(true);
			}

			int weeksCompleted = presentation.GetWeeksCompleted();

			// Only the first weeksCompleted tokens are revealed; weeks beyond the length of the
			// token list are ignored.
			for(int i = 0; i < weeksCompleted; i++)
			{
				if(i < weeklyChallengeTokens.Count)
				{
					weeklyChallengeTokens[i].token.SetActive(true);
					weeklyChallengeTokens[i].questionMark.SetActive(false);
				}
			}
		}

		private void SetUpRewardIcons()
		{
			for(int i = 0; i < topRewardIcons.Count; i++)
			{
				topRewardIcons[i].SetActive(false);
			}

			int weeksCompleted = presentation.GetWeeksCompleted();
			int x = 0;
			// x cycles through the token types: with 5 weeks and 3 types, the counts end at 2, 2
			// and 1, and x ends at 2, so top icon 2 is shown.
			for(int i = 0; i < weeksCompleted; i++)
			{
				tokenCount[x]++;
				UILabel labelCount = tokenCountLabels[x].GetComponent<UILabel>();
				labelCount.text = tokenCount[x].ToString();

				x++;
				if(x >= presentation.GetDifferentTypeOfTokens())
				{
					x -= presentation.GetDifferentTypeOfTokens();
				}
			}

			topRewardIcons[x].SetActive(true);
		}

		private void ScaleBar()
		{
			// Scales the bar by collected over max: a full width of 2 with 4 of 10 collected gives
			// 0.8; the y and z scales are kept.
			float localScale = barScaleX / presentation.GetMaxTokens();
			Vector3 scale = new Vector3(localScale * presentation.GetCollectedTokens(), challengeBar.transform.localScale.y, challengeBar.transform.localScale.z);
			challengeBar.transform.localScale = scale;
		}

		protected override void OnClick(GameObject hit)
		{
			if(hit == backButton)
			{
				presentation.BackButton();
			}
		}
	}
}
