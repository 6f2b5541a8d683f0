/*
 * Shows one daily-reward panel, selected by the serialized day index. The index starts at 0 and is
 * shown to players as day + 1. The title, the green or grey background and the tick all come from
 * the model's consecutiveDailyChallengesComplete count. The panel whose index matches the count is
 * marked as today, and earlier panels are ticked. It refreshes in Start, on
 * DAILY_CHALLENGE_NEW_DAY and on each enable, though an enable does not refresh the tick.
 */
using UnityEngine;

namespace View.DailyChallenge
{
    public class DailyChallengePanelView : MonoBehaviour
    {
        [IoC.Inject]
        public DailyChallengeModel dailyChallengeModel { private get; set; }
        public GameObject title;
        public GameObject rewardAmount;
        public GameObject backgroundGrey;
        public GameObject backgroundGreen;
        public GameObject tickSprite;
        public int day;

        private UILabel titleLabel;
        private UILabel rewardAmountLabel;

        public void Start()
        {
            MonoInjection.Inject(this);
            Listeners();
            SetUp();
        }

        public void OnEnable()
        {
            // Skips the first enable, which Unity runs before Start and therefore before
            // MonoInjection has set the model.
            if (dailyChallengeModel != null)
            {
                SetUpLabels();
                SetUpDay();
            }
        }

        private void Listeners()
        {
            Messenger.AddListener("DAILY_CHALLENGE_NEW_DAY", SetUp);
        }

        private void SetUp()
        {
            SetUpLabels();
            SetUpDay();
            SetUpTick();
        }

        private void SetUpLabels()
        {
            string reward = dailyChallengeModel.GetRewardString(day);
            // rewardAmount is optional, and a panel without it only gets its title label.
            if(rewardAmount != null)
            {
                rewardAmountLabel = rewardAmount.GetComponent<UILabel>();
                rewardAmountLabel.text = reward;
            }

            titleLabel = title.GetComponent<UILabel>();
        }

        private void SetUpDay()
        {
            // Index 4 is the last panel and stays "today" for any streak of 4 or more. For
            // example, a streak of 6 marks panel 4 as today, and every other panel shows its day
            // number.
            if(dailyChallengeModel.consecutiveDailyChallengesComplete >= 4 && day == 4)
            {
                RewardToday(true);
            }
            else if(dailyChallengeModel.consecutiveDailyChallengesComplete == day)
            {
                RewardToday(false);
            }
            else
            {
                NoReward();
            }
        }

        private void RewardToday(bool specialBackground)
        {
            SetGreen(true);
            titleLabel.text = Localization.instance.Get("dailyRewardToday");
        }

        private void NoReward()
        {
            SetGreen(false);
            // For example, index 2 shows the localized day word followed by "3". Index 4 adds "
            // +", as in "... 5 +".
            string day = Localization.instance.Get("dailyRewardDay") + " " + (this.day + 1).ToString();
            if(this.day == 4)
            {
                day = Localization.instance.Get("dailyRewardDay") + " " + (this.day + 1).ToString() + " +";
            }

            titleLabel.text = day;
        }

        private void SetGreen(bool green)
        {
            // Either background may be missing, and each is toggled only when present. When both
            // exist they are always opposite.
            if(backgroundGreen != null)
            {
                backgroundGreen.SetActive(green);
            }
            if(backgroundGrey != null)
            {
                backgroundGrey.SetActive(!green);
            }
        }

        private void SetUpTick()
        {
            if(tickSprite != null)
            {
                if(dailyChallengeModel.consecutiveDailyChallengesComplete > day)
                {
                    tickSprite.SetActive(true);
                }
                else if(dailyChallengeModel.consecutiveDailyChallengesComplete == day && !dailyChallengeModel.dailyChallenge)
                {
                    tickSprite.SetActive(true);
                }
                else
                {
                    tickSprite.SetActive(false);
                }
            }
        }
    }
}
