/*
 * Runs an on-screen countdown of three numbers and a go label, then broadcasts a resume-game
 * message. Execute hides every pop-up label of every type, sets count to 4 and waits two
 * end-of-frame yields before the first label. Each step takes a pooled label, shows the text for
 * the current count, scales it up, holds for speed seconds and scales it back. It then returns the
 * label to the pool and decrements count. When count reaches zero, the resume broadcast fires.
 * height and speed must be set before Execute.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class CountDownCommand : Command.ICommand
{
	private const int START_SCALE = 30;
	
	private const int END_SCALE = 45;

	[IoC.Inject] public PopUpTextModel    popUpModel     { private get; set;}
	[IoC.Inject] public ScreenModel 	  screenModel    { private get; set;}
	[IoC.Inject] public LanguageModel     languageModel  { private get; set;}
	[IoC.Inject] public AtlasModel		  atlasModel 	 { private get; set;}

	/// <summary>
	/// Hold time in seconds at full size, between the fixed 0.1 s grow and shrink tweens.
	/// </summary>
	public  float  speed     { private get; set; }
	/// <summary>
	/// Vertical screen position used for every label. Callers pass negative values such as
	/// -Screen.height/4.
	/// </summary>
	public  float  height    { private get; set; }

	private InGamePopUpLabel inGamePopUpLabel;
	private int 			 count;
	
	public void Execute ()
	{
		// Four steps: count values 4, 3, 2 and 1 map to the three, two, one and go texts in
		// CountDownText.
		count = 4;
		HideAllOtherPopupText();

		Coroutiner.StartCoroutine(StartCountDown());
	}
	
	IEnumerator StartCountDown()
	{
		yield return new WaitForEndOfFrame();
		Coroutiner.StartCoroutine(SecondFrame());
	}
	
	IEnumerator SecondFrame()
	{
		yield return new WaitForEndOfFrame();
		DisplayPopUp();
	}

	void DisplayPopUp()
	{
		if(count > 0)
		{
			Vector3 position = new Vector3(Screen.width / 2, height, 0f);
			float pixelSize = atlasModel.GetPixelSize();
			
			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
		    inGamePopUpLabel.SetFont(languageModel.numberFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(PopUpTextColor.White);
			
			popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.CountDown);
			inGamePopUpLabel.text = CountDownText(count);
			DisplayComboText(inGamePopUpLabel.label.gameObject);
		}
		else
		{
			Messenger.Broadcast(Messages.GameStateCommands.RESUME_GAME);
		}
	}
	
	void DisplayComboText(GameObject panel)
	{
		
		if(panel != null)
		{
			// With a pixel size of 0.5, the end scale is 45 / 0.5 = 90, growing from the fixed
			// start of 30.
			float endScale = END_SCALE/atlasModel.GetPixelSize();
			
			Vector3 startScale = new Vector3(START_SCALE, START_SCALE, START_SCALE);
			Vector3 s = new Vector3(endScale, endScale, endScale);
			Vector3 position = new Vector3(Screen.width / 2, height, 0f);
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
			
			panel.SetActive(true);
			panel.transform.localScale = startScale;
			
			// Each step lasts 0.1 + speed + 0.1 seconds. For example, a speed of 0.25 gives 0.45 s
			// per label, or about 1.8 s for all four.
			TweenScale.Begin(panel, 0.1f, s).onFinished = delegate(UITweener tween)
			{
				TweenScale.Begin(panel, speed, s).onFinished = delegate(UITweener tween2)
				{
					TweenScale.Begin(panel, 0.1f, startScale).onFinished = delegate(UITweener tween3)
					{
						LoopOrDestroy();
					};
				};
			};
		}
	}

	/// <summary>
	/// count drops first so that DisplayPopUp picks the next text. The label goes back to the pool
	/// so the next step can take it again at index 0.
	/// </summary>
	void LoopOrDestroy()
	{
		count -- ;
		
		popUpModel.RemoveOldestLabel(PopUpTextType.CountDown);
		inGamePopUpLabel.SetActive(false);
		popUpModel.AddPopUpLabel(inGamePopUpLabel);
		
		DisplayPopUp();
	}
	
	string CountDownText(int num)
	{
		switch (num) 
		{
			case 4:
				return Localization.instance.Get("countDownThree");
			
			case 3:
				return Localization.instance.Get("countDownTwo");
			
			case 2:
				return Localization.instance.Get("countDownOne");
				
			case 1:
				// The go label switches to the default font. The digits keep the number font set
				// in DisplayPopUp.
				inGamePopUpLabel.SetFont(languageModel.defaultFont);
				return Localization.instance.Get("countDownGo");

			default:
				return null;
		}
	}

	void HideAllOtherPopupText()
	{
		// Hides labels of every PopUpTextType but leaves them in the model's per-type lists.
		var arrayOfPopUpTypes = Enum.GetValues(typeof(PopUpTextType));
		foreach (PopUpTextType popUpType in arrayOfPopUpTypes) 
		{
			List<InGamePopUpLabel> popUps = popUpModel.GetPopUpTextTypes(popUpType);
			for(int i=0; i < popUps.Count; i++)
			{
				popUps[i].SetActive(false);
			}
		}
	}
}
