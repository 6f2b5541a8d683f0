/*
 * Shows the combo pop-up after a successful combo. It plays a firework effect near the current
 * area, fills a pooled label with the localized combo rating and the multiplied score, and
 * animates it. The label is taken from the pool on the first Execute and kept, so later combos on
 * the same instance reuse that one label. The animation scales the label up quickly, waits 0.2 s,
 * eases it 50 pixels up, then removes the oldest Combo label from the model and hides this one.
 * comboAmount must be set before Execute.
 */
using System.Collections;
using UnityEngine;

public class ComboPopUpCommand : Command.ICommand
{
	private const int SCALE = 40;

	[IoC.Inject] public PopUpTextModel     popUpModel	  { private get; set;}
	[IoC.Inject] public ScreenModel 	   screenModel    { private get; set;}
	[IoC.Inject] public ScoreModel 		   scoreModel 	  { private get; set;}
	[IoC.Inject] public ComboModel   	   comboModel     { private get; set;}
	[IoC.Inject] public LanguageModel      languageModel  { private get; set;}
	[IoC.Inject] public AtlasModel		   atlasModel 	  { private get; set;}
	[IoC.Inject] public IGenerateAreaModel generateAreaModel { private get; set;}

    public int        comboAmount{ private get; set; }

	/// <summary>
	/// Null until the first Execute. After that, the same label serves every later combo on this
	/// instance.
	/// </summary>
	private InGamePopUpLabel inGamePopUpLabel;
	
	public void Execute ()
	{
		DisplayCombo ();
	}
	
	void DisplayCombo()
	{
		DisplayComboFireWork ();

		float pixelSize = atlasModel.GetPixelSize();
		// Screen centre in pixels, with y made negative. For example, a 1080x1920 screen gives
		// (540, -960, 0).
		Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0f);
		
		if(inGamePopUpLabel == null)
		{
			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
			inGamePopUpLabel.SetFont(languageModel.defaultFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Above);
			inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
		}
		
		inGamePopUpLabel.text = ComboText();
		DisplayComboText(inGamePopUpLabel.label.gameObject);
		popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Combo);
	}

	void DisplayComboText(GameObject panel)
	{		
		if(panel != null)
		{
			// Dividing by the pixel size keeps the on-screen size fixed. For example, a pixel size
			// of 0.5 gives 45 / 0.5 = 90.
			float endScale = (SCALE + 5)/atlasModel.GetPixelSize(); //+ 5 is for the buffer required around the pop-up for rendering over the curvature trim cutoffs.
			
			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);	
			Vector3 s = new Vector3(endScale, endScale, endScale);
			Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0f);
		
			panel.SetActive(true);
			panel.transform.localScale = startScale;
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
		
			// When the 0.05 s pop-in ends, Coroutiner starts the wait-and-rise, because this
			// command has no StartCoroutine of its own.
			TweenScale.Begin(panel, 0.05f, s).onFinished = delegate(UITweener tween)
			{
				Coroutiner.StartCoroutine(MoveComboTextPosition(panel));
			};
		}
	}

	IEnumerator MoveComboTextPosition(GameObject panel)
	{
		yield return new WaitForSeconds(0.2f);
				
		Vector3 endTextPosition = new Vector3(Screen.width/2, -Screen.height/2 + 50, 0f);
        TweenPosition tweenPosition = TweenPosition.Begin(panel, 0.3f, endTextPosition);
        tweenPosition.method = UITweener.Method.EaseIn;
        tweenPosition.onFinished = delegate(UITweener tweener)
        {
            Destroy();
        };
	}

	void CompleteAnimation()
	{
		Destroy();
	}

	void DisplayComboFireWork()
	{
		// One unit less in z than the current area's origin, centred at x and y zero.
		float z = generateAreaModel.currentArea.transform.position.z - 1f;
		Vector3 position = new Vector3(0f, 0f, z);

		Messenger.Broadcast(Messages.EffectCommands.PLAY_EFFECT, EffectType.ComboFirework, position);
	}

	string ComboText()
	{
		int score = comboModel.GetComboScore(comboAmount);

		AddScore addScore;
		addScore = new AddScore();
		addScore.amount = score;
		addScore.actorType = ActorType.None;
		addScore.multiplier = true;
		
		// The raw combo score passes through the score model, multiplied as AddComboScoreCommand
		// adds it, so the shown number matches the value added.
		score = scoreModel.GetScoreEnumeratorValue(addScore);
	
		// Only combo amounts 2 to 6 have text. Any other amount, such as 1 or 7, leaves the label
		// text null.
		switch (comboAmount) 
		{
			case 2:
				return Localization.instance.Get("comboTextOk") + " +" + score;
			
			case 3:
				return Localization.instance.Get("comboTextGood") + " +" + score;
			
			case 4:
				return Localization.instance.Get("comboTextGreat") + " +" + score;
			
			case 5:
				return Localization.instance.Get("comboTextAwesome") + " +" + score;
			
			case 6:
				return Localization.instance.Get("comboTextPerfect") + " +" + score;
			
			default:
				return null;
		}
	}

	/// <summary>
	/// Removes the oldest Combo entry from the model and hides the label held by this instance.
	/// </summary>
	void Destroy()
	{
		popUpModel.RemoveOldestLabel(PopUpTextType.Combo);
		inGamePopUpLabel.SetActive(false);
	}
}
