/*
 * Runs the continue-or-game-over screen with a five-second countdown. Each enable resets the
 * purchase flags, pops the three buttons and refreshes the cost, reason and score labels. It also
 * picks a ruby-only or a video-or-ruby panel after a short tween delay, and starts the countdown
 * after a two-second tween delay. Clicks come through a handler added to the generic event
 * handler's onClick and removed in OnDisable. If the countdown reaches zero before a buy or video
 * choice, the presentation's GameOver is called.
 */
using UnityEngine;
using System.Collections;

namespace View.ContinueScreen
{
    public class ContinueScreenView : MonoBehaviour
    {
        /// <summary>
        /// Length of the countdown in seconds, and also the first number it shows.
        /// </summary>
        private const int COUNT = 5;
        [IoC.Inject]
        public ContinueScreenPresentation presentation { private get; set; }
        public GameObject rubyOnlyContinueHolder;
        public GameObject videoOrRubyContinueHolder;
        public GameObject continueButton;
        public GameObject premiumCurrency;
        public GameObject premiumCurrencyCost;
        public GameObject videoRubyButton;
        public GameObject videoAdvertButton;
        public GameObject videoPremiumCurrencyCost;
        public GameObject reason;
        public GameObject scoreNeeded;
        public GameObject scoreText;
        public GameObject countDown;

        private UILabel premiumCurrencyCostLabel;
        private UILabel videoPremiumCurrencyCostLabel;
        private UILabel countDownLabel;
        private UILabel premiumCurrencyLabel;
        private UILabel reasonLabel;
        private UILabel scoreNeededLabel;
        
        /// <summary>
        /// Set once a continue or video option is chosen. The countdown coroutine stops counting
        /// when this is true.
        /// </summary>
        private bool buySelected = false;
        /// <summary>
        /// Real-time moment, in Time.realtimeSinceStartup seconds, at which the countdown ends.
        /// </summary>
        private float counterTime;
        private int continueCost;

        /// <summary>
        /// False while a touch that was already down at enable is still held. Update attaches the
        /// click handler once all touches have ended.
        /// </summary>
        private bool allowTouch = true;
        
        private int counter = COUNT;
        /// <summary>
        /// Guards the continue buttons against a second press after one has been handled.
        /// </summary>
        private bool canPress = true;

        public void Start()
        {
            MonoInjection.Inject(this);
            presentation.RegisterPropertyUpdate(presentation.premiumCurrencyChanged,PremiumCurrencyUpdate);
            SetContinueCost();
            SetUpLabels();
            ButtonSetUp();
        }

        public void OnEnable()
        {
            // If a touch is down when the screen appears, the click handler is not attached yet.
            // Update attaches it once Input.touchCount drops to zero.
            if (Input.touchCount > 0)
            {
                allowTouch = false;
            }
            else
            {
                SetUpClick();
            }
            SetContinueCost();
            buySelected = false;
            canPress = true;
            PopButton(continueButton);
            PopButton(videoRubyButton);
            PopButton(videoAdvertButton);
            PremiumCurrencyCost();
            StartCountDown();
            GetResonText();
            SetUpLabels();
            ButtonSetUp();
            StartCountDown();
        }

        public void Update()
        {
            if (!allowTouch && Input.touchCount == 0)
            {
                allowTouch = true;
                SetUpClick();
            }
        }

        private void SetUpClick()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
        }

        private void SetContinueCost()
        {
            if (presentation != null)
            {
                continueCost = presentation.ContineCost();
            }
        }

        private void ButtonSetUp()
        {
            videoOrRubyContinueHolder.SetActive(false);
            rubyOnlyContinueHolder.SetActive(false);
            if (presentation != null)
            {
                // The tween moves scoreText to the position it already has, so nothing moves. Its
                // onFinished callback acts as a 0.1 second delay before one continue panel is
                // shown.
                TweenPosition.Begin(scoreText, 0.1f, scoreText.transform.localPosition).onFinished = (link) =>
                {
                    // The video-or-ruby panel appears only when the continue costs exactly 1, a
                    // video is available and the app is not running as a WP8 player. For example,
                    // a cost of 2 always gives the ruby-only panel.
                    if (continueCost == 1 && presentation.IsVideoAvailable() && Application.platform != RuntimePlatform.WP8Player)
                    {
                        videoOrRubyContinueHolder.SetActive(true);
                        rubyOnlyContinueHolder.SetActive(false);
                    }
                    else
                    {
                        videoOrRubyContinueHolder.SetActive(false);
                        rubyOnlyContinueHolder.SetActive(true);
                    }
                };
            }
        }
        
        private void SetUpLabels()
        {
            if (presentation != null)
            {
                countDownLabel = countDown.GetComponent<UILabel>();
                countDownLabel.text = string.Empty;

                premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
                premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();

                premiumCurrencyCostLabel = premiumCurrencyCost.GetComponent<UILabel>();

                videoPremiumCurrencyCostLabel = videoPremiumCurrencyCost.GetComponent<UILabel>();

                PremiumCurrencyCost();

                reasonLabel = reason.GetComponent<UILabel>();
                GetResonText();

                scoreNeededLabel = scoreNeeded.GetComponent<UILabel>();
                scoreNeededLabel.text = presentation.GetScoreForBestNeeded();
            }
        }

        private void GetResonText()
        {
            // reasonLabel is set only by SetUpLabels, so a call from the first OnEnable, which
            // runs before Start, leaves the text alone.
            if (reasonLabel != null)
            {
                reasonLabel.text = presentation.GetResonForGameEnd();
            }
        }

        private void PopButton(GameObject button)
        {
            PopingButtonUtil.Pop(button);
        }
        
        private void PremiumCurrencyUpdate()
        {
            premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();
        }

        private void PremiumCurrencyCost()
        {
            // Both labels show the same cost. Each one is written only after SetUpLabels has
            // fetched it.
            if (presentation != null && premiumCurrencyCostLabel != null )
            {
                premiumCurrencyCostLabel.text = continueCost.ToString();
            }
            if (presentation != null && videoPremiumCurrencyCostLabel != null )
            {
                videoPremiumCurrencyCostLabel.text = continueCost.ToString();
            }
        }
        
        private void OnClickDelegate(GameObject obj)
        {
            // The tapped object is read from UICamera.currentTouch rather than from the obj
            // argument. Nothing happens when that object is null or when this component is
            // disabled.
            if (UICamera.currentTouch.current != null)
            {
                if(this.enabled)
                {
                    GameObject hit = UICamera.currentTouch.current;
                    // canPress guards only the continue and video-ruby buttons. The video advert
                    // button is acted on without checking it.
                    if (hit == continueButton || hit == videoRubyButton)
                    {
                        if (canPress)
                        {
                            ContinueGame();
                        }
                    }
                    if (hit == videoAdvertButton)
                    {
                        VideoAdvertButton();
                    }
                }
            }
        }

        private void ContinueGame()
        {
            buySelected = true;
            canPress = false;
            presentation.PurchaseContinueGame();
        }

        private void VideoAdvertButton()
        {
            buySelected = true;
            canPress = false;
            presentation.VideoAdvertButton();
        }
        
        private void StartCountDown()
        {
            if (countDownLabel != null)
            {
                countDownLabel.text = string.Empty;
            }
            Vector3 position = reason.transform.localPosition;
            // The tween targets reason's current position, so it only adds a delay. Two seconds
            // later the counter resets to COUNT and the coroutine starts, unless countDownLabel
            // was never set.
            TweenPosition.Begin(reason, 2f, position).onFinished = (link) =>
                                                                    {
                                                                        if (countDownLabel != null)
                                                                        {
                                                                            counter = COUNT;
                                                                            counterTime = Time.realtimeSinceStartup + COUNT;
                                                                            StartCoroutine(UpdateCountDown());
                                                                        }
                                                                    };
        }

        private IEnumerator UpdateCountDown()
        {  
            // Shows the counter, then after the frame recomputes it from real time, so neither
            // frame rate nor Time.timeScale changes the five seconds.
            countDownLabel.text = counter.ToString();
                                                
            yield return new WaitForEndOfFrame();

            if (!buySelected)
            {
                // CeilToInt rounds the remaining time up. With 4.3 s left the counter is 5, and
                // with 0.2 s left it is 1. It only reaches 0 or less once counterTime has passed.
                counter = Mathf.CeilToInt(counterTime - Time.realtimeSinceStartup);

                if (counter > 0)
                {
                    // Each pass starts a fresh coroutine for the next frame instead of looping.
                    // The chain ends when a buy option is chosen or when the counter reaches zero.
                    StartCoroutine(UpdateCountDown());
                }
                else
                {
                    if (enabled)
                    {
                        // Reached only if the component is still enabled when time runs out.
                        presentation.GameOver();
                    }
                }
            }
        }
            
        public void OnDisable()
        {
            UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
        }
    }
}
