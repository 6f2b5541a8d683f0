/*
 * Drives the daily-challenge pop-up: it shows a collecting count, a challenge-area state or a
 * completed prize, plus one reward icon. The holder object is handed to the presentation. Six
 * property updates from the presentation switch the three states and the four icons. A coroutine
 * started on each enable rewrites the time-left label every second.
 */
using UnityEngine;
using System.Collections;
using IoC;

namespace View.DailyChallenge
{
    public class DailyChallengePopUpView : MonoBehaviour
    {
        [IoC.Inject]
        public DailyChallengePopUpPresentation presentation { private get; set; }
        public GameObject dailyChallengePopUpHolder;
        public GameObject dailyChallengeArea;
        public GameObject dailyChallengeCollecting;
        public GameObject collectNumberText;
        public GameObject timeLeftText;
        public GameObject dailyChallengeComplete;
        public GameObject dailyChallengePrizeText;
        public GameObject coinSprite;
        public GameObject swordSprite;
        public GameObject areaSkipSprite;
        public GameObject ultimateMysteryBoxSprite;

        private UILabel dailyChallengePrizeLabel;
        private UILabel collectNumberLabel;
        private UILabel timeLeftLabel;
        
        public void Start()
        {
            MonoInjection.Inject(this);
            SetUpLabel();
            presentation.dailyChallengePopUpHolder = dailyChallengePopUpHolder;
            // Registered after SetUpLabel has fetched the labels these callbacks write to.
            presentation.RegisterPropertyUpdate(presentation.amountOfPiecesLeftPropertyChange, AmountOfPiecesChanged);
            presentation.RegisterPropertyUpdate(presentation.challengeCompletePropertyChange, ChallengeComplete);
            presentation.RegisterPropertyUpdate(presentation.coinsPropertyChange, DisplayCoinReward);
            presentation.RegisterPropertyUpdate(presentation.swordPropertyChange, DisplaySwordReward);
            presentation.RegisterPropertyUpdate(presentation.areaSkipPropertyChange, DisplayAreaSkipReward);
            presentation.RegisterPropertyUpdate(presentation.ultimateMysteryBoxPropertyChange, DisplayUltimateMysteryBox);
        }
        
        public void OnEnable()
        {
            StartCoroutine(TimeLeft());
        }

        private void SetUpLabel()
        {
            collectNumberLabel = collectNumberText.GetComponent<UILabel>();
            dailyChallengePrizeLabel = dailyChallengePrizeText.GetComponent<UILabel>();
            timeLeftLabel = timeLeftText.GetComponent<UILabel>();
            timeLeftLabel.text = presentation.TimeLeft();
            AmountOfPiecesChanged();
        }
       
        private void AmountOfPiecesChanged()
        {
            int amountLeft = presentation.AmountOfPiecesLeft();
            // Zero pieces left switches to the challenge-area state and plays the puzzle audio.
            // Any other count shows the collecting state with that number, for example 3.
            if(amountLeft == 0)
            {
                presentation.UseChallengePuzzleAudio();
                dailyChallengeArea.SetActive(true);
                dailyChallengeCollecting.SetActive(false);
                dailyChallengeComplete.SetActive(false);
            }
            else
            {
                dailyChallengeCollecting.SetActive(true);
                dailyChallengeArea.SetActive(false);
                dailyChallengeComplete.SetActive(false);
                collectNumberLabel.text = amountLeft.ToString();
            }
        }

        /// <summary>
        /// Completion hides the other two states, so exactly one of the three is active after any
        /// of these updates.
        /// </summary>
        private void ChallengeComplete()
        {
            dailyChallengePrizeLabel.text = presentation.GetRewardString();
            dailyChallengeComplete.SetActive(true);
            dailyChallengeArea.SetActive(false);
            dailyChallengeCollecting.SetActive(false);
        }

        private void DisplayCoinReward()
        {
            HideAllIcons();
            coinSprite.SetActive(true);
        }

        private void DisplaySwordReward()
        {
            HideAllIcons();
            swordSprite.SetActive(true);
        }

        private void DisplayAreaSkipReward()
        {
            HideAllIcons();
            areaSkipSprite.SetActive(true);
        }

        private void DisplayUltimateMysteryBox()
        {
            HideAllIcons();
            ultimateMysteryBoxSprite.SetActive(true);
        }

        /// <summary>
        /// Every reward icon update hides all four icons first, so only the latest reward's icon
        /// stays visible.
        /// </summary>
        private void HideAllIcons()
        {
            swordSprite.SetActive(false);
            areaSkipSprite.SetActive(false);
            coinSprite.SetActive(false);
            ultimateMysteryBoxSprite.SetActive(false);
        }

        private IEnumerator TimeLeft()
        {
            // On the first enable, before Start has injected the presentation, the label is left
            // alone but the loop keeps going. Later passes update the label.
            if(presentation != null)
            {
                timeLeftLabel.text = presentation.TimeLeft();
            }
            
            yield return new WaitForSeconds(1f);
            // Each pass starts a new coroutine one second later instead of looping. Deactivating
            // the GameObject stops the chain, and the next enable starts a fresh one.
            StartCoroutine(TimeLeft());
        }
    }
}
