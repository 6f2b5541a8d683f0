/*
 * Drives the game-over screen. It fills the area, best-area and best-score labels from the models,
 * then counts the score and session-coin labels up from zero over about two seconds, playing a
 * coin sound at spaced intervals. Start injects the models, builds the labels and layout, and sets
 * labelsSetUp, which gates the per-frame counting in Update. Taps arrive through the shared
 * generic click handler, subscribed on enable and removed on disable, and become Messenger
 * broadcasts for play, sharing and the double-coins screen.
 */
using System.Collections;
using IoC;
using Models.Adverts;
using UnityEngine;

namespace View.GameScreen.GameOverScreen
{
	public class GameOverScreenView : MonoBehaviour
	{
		/// <summary>
		/// Target duration of the count-up; CalculateAmountPerFrame assumes a fixed 60 frames per
		/// second rather than measuring frame time.
		/// </summary>
		private const int COUNTER_SECONDS = 2;
		private const int FRAMES_PER_SECOND = 60;
		public GameObject areasComplete;
		public GameObject bestAreasComplete;
		public GameObject score;
		public GameObject bestScore;
		public GameObject coinsInSession;
		public GameObject highScoreSprite;
		public GameObject doubleCoinsButton;
		public GameObject playButton;
		public GameObject postToFacebookButton;
		public GameObject postToTwitterButton;
		public GameObject postToTencentButton;
		public GameObject qqIcon;
		public GameObject weChatIcon;
		public GameObject backgroundImage;
		public GameObject shareGroup;

		private UILabel areasCompleteLabel;
		private UILabel bestAreasCompleteLabel;
		private UILabel scoreLabel;
		private UILabel bestScoreLabel;
		private UILabel premiumCurrencyLabel;
		private UILabel coinsInSessionLabel;
		private UILabel coinsTotalLabel;
		/// <summary>
		/// Session coin total taken once in SetUp; later changes to coinsModel.sessionCoins are not
		/// picked up.
		/// </summary>
		private int coinsInSessionCount;
		private float coinCount;
		private float scoreCount;
		/// <summary>
		/// Realtime of the last coin sound, used to keep sounds at least 0.2 seconds apart.
		/// </summary>
		private float soundtime;
		private bool labelsSetUp;

		[Inject]
		public AreaModel areaModel { private get; set; }

		[Inject]
		public ScoreModel scoreModel { private get; set; }

		[Inject]
		public CoinsModel coinsModel { private get; set; }

		[Inject]
		public AdvertModel advertModel { private get; set; }

		[Inject]
		public ITencentPlatform tencentPlatform { private get; set; }

		public void Start()
		{
			MonoInjection.Inject(this);
			SetUp();
			soundtime = Time.realtimeSinceStartup;
			TopScoreTrophyPosition();
			DisplayDoubleCoins();
			PopingButtonUtil.Pop(playButton);
			PopingButtonUtil.Pop(doubleCoinsButton);
		}

		public void OnEnable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
			// OnEnable also runs before Start, when coinsModel may not be injected yet, so
			// DisplayDoubleCoins checks it for null.
			DisplayDoubleCoins();
		}

		private void SetUp()
		{
			string str = Localization.instance.Get("gameOverBest");
			areasCompleteLabel = areasComplete.GetComponent<UILabel>();
			// Area counts are shown one lower than stored, so a stored 5 displays as 4.
			areasCompleteLabel.text = (areaModel.areasComplete - 1).ToString();
			string top = (areaModel.highestAmountOfAreasComplete - 1).ToString();
			bestAreasCompleteLabel = bestAreasComplete.GetComponent<UILabel>();
			bestAreasCompleteLabel.text = string.Format(str, top);
			scoreCount = 0.0f;
			scoreLabel = score.GetComponent<UILabel>();
			scoreLabel.text = scoreCount.ToString();
			bestScoreLabel = bestScore.GetComponent<UILabel>();
			bestScoreLabel.text = string.Format(str, scoreModel.bestScore);
			coinCount = 0.0f;
			coinsInSessionCount = coinsModel.sessionCoins;
			coinsInSessionLabel = coinsInSession.GetComponent<UILabel>();
			coinsInSessionLabel.text = coinCount.ToString();
			labelsSetUp = true;
			// AdvertLayout must run before ButtonsSetUp. Both move the play button relative to its
			// current position, so the offsets add up: with no adverts on a Tencent build without
			// QQ/WeChat, it moves 50 down and then 25 up, a net 25 down.
			AdvertLayout();
			ButtonsSetUp();
		}

		private void AdvertLayout()
		{
			if (advertModel.displayAdverts) 
			{
				backgroundImage.transform.localScale = new Vector3(355f, 530f, 1f);
				backgroundImage.transform.localPosition = new Vector3(-80f, 48f, 1f);
				shareGroup.transform.localPosition = Vector3.zero;
			}
			else 
			{
				backgroundImage.transform.localScale = new Vector3(355f, 624f, 1f);
				backgroundImage.transform.localPosition = new Vector3(-80f, 0f, 1f);
				shareGroup.transform.localPosition = new Vector3(0f, -25f, 0f);
				Vector3 localPosition = playButton.transform.localPosition;
				playButton.transform.localPosition = new Vector3(localPosition.x, localPosition.y - 50f, localPosition.z);
			}
		}

		private void ButtonsSetUp()
		{
			// Three cases: Tencent builds without QQ/WeChat hide sharing and lift the play button
			// by 25; other Tencent builds only hide sharing; all other builds swap the Tencent
			// share button for Facebook and Twitter.
			if (BuildVersion.IsTencentPlatform() && !BuildVersion.IsTencentAndQQWeChat())
			{
				shareGroup.SetActive(false);
				Vector3 localPosition = playButton.transform.localPosition;
				playButton.transform.localPosition = new Vector3(localPosition.x, localPosition.y + 25f, localPosition.z);
			}
			else if (BuildVersion.IsTencentPlatform())
				shareGroup.SetActive(false);
			else
			{
				postToTencentButton.SetActive(false);
				postToFacebookButton.SetActive(true);
				postToTwitterButton.SetActive(true);
			}
		}

		public void Update()
		{
			if (!labelsSetUp)
				return;
			CountScoreUp();
			CountCoinsUp();
		}

		private void CountScoreUp()
		{
			// Adds a fixed step each frame and shows the rounded-up value. Once the count passes
			// the target, it snaps to the exact score, so the final label never overshoots.
			if (scoreCount < scoreModel.score)
			{
				float amountPerFrame = CalculateAmountPerFrame(scoreModel.score);
				scoreCount += amountPerFrame;
				scoreLabel.text = Mathf.CeilToInt(scoreCount).ToString();
			}
			if (scoreCount <= scoreModel.score)
				return;
			scoreCount = scoreModel.score;
			scoreLabel.text = scoreCount.ToString();
		}

		private void CountCoinsUp()
		{
			if (coinCount < coinsInSessionCount)
			{
				float amountPerFrame = CalculateAmountPerFrame(coinsInSessionCount);
				// A floor of one coin per frame keeps small totals moving: 50 coins give 50/2/60 ≈
				// 0.42, raised to 1, so the count finishes in 50 frames.
				if (amountPerFrame < 1.0f)
					amountPerFrame = 1f;
				coinCount += amountPerFrame;
				coinsInSessionLabel.text = Mathf.CeilToInt(coinCount).ToString();
				float time = Time.realtimeSinceStartup - soundtime;
				if (time > 0.2f)
				{
					soundtime = Time.realtimeSinceStartup;
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Coin);
				}
			}
			if (coinCount <= coinsInSessionCount)
				return;
			coinCount = coinsInSessionCount;
			coinsInSessionLabel.text = coinCount.ToString();
		}

		private float CalculateAmountPerFrame(int value)
		{
			// Integer division by COUNTER_SECONDS drops any remainder before the float division:
			// 1001 gives 500, then 500/60 ≈ 8.33 per frame.
			float amountPerSecond = value / COUNTER_SECONDS;
			return amountPerSecond / FRAMES_PER_SECOND;
		}

		private void OnClickDelegate(GameObject obj)
		{
			if (UICamera.currentTouch.current != null && enabled)
			{
				GameObject current = UICamera.currentTouch.current;
				if (current == playButton)
				{
					Messenger.Broadcast("HIDE_BANNER_AD");
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.StartGameSound);
					Coroutiner.StartCoroutine(GoToMenuLoadingScene());
				}
				if(current == postToFacebookButton)
					Messenger.Broadcast<int>("SHARE_POST_SCORE_TO_FACEBOOK_WALL", scoreModel.score);
				if(current == postToTencentButton)
					Messenger.Broadcast<int>("SHARE_TENCENT", scoreModel.score);
				if(current == postToTwitterButton)
					Messenger.Broadcast<int>("POST_SCORE_TO_TWITTER", scoreModel.score);
				if(current == doubleCoinsButton)
					Messenger.Broadcast("DOUBLE_COINS_SCREEN");
			}
		}

		private IEnumerator GoToMenuLoadingScene()
		{
			// Delays the scene-change broadcast by one frame after the banner and audio
			// broadcasts.
			yield return null;
			Messenger.Broadcast("GO_TO_MENU_LOADING_SCENE");
		}

		private void TopScoreTrophyPosition()
		{
			// The trophy shows when this run's score ties or beats the stored best score.
			if (scoreModel.score >= scoreModel.bestScore)
			{
				if (highScoreSprite.activeSelf)
					return;
				highScoreSprite.SetActive(true);
			}
			else
			{
				if (!highScoreSprite.activeSelf)
					return;
				highScoreSprite.SetActive(false);
			}
		}

		private void DisplayDoubleCoins()
		{
			if (coinsModel == null || !coinsModel.doubleCoins)
				return;
			doubleCoinsButton.SetActive(false);
		}

		public void OnDisable()
		{
			UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
		}
	}
}
