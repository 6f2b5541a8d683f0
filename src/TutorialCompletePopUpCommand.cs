/*
 * After a tutorial completes, hides all other pop-up text, waits 1.5 s and shows three yellow
 * labels in turn with the localized ready, set and go texts. Each step takes a pooled label, grows
 * it over 0.1 s, holds it for 1 s and shrinks it over 0.1 s. It then returns the label to the pool
 * and decrements count. At zero the sequence stops without broadcasting anything.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class TutorialCompletePopUpCommand : Command.ICommand
{

	private const int SCALE = 40;
	
	[IoC.Inject] public PopUpTextModel     popUpModel	  { private get; set;}
	[IoC.Inject] public ScreenModel 	   screenModel    { private get; set;}
	[IoC.Inject] public LanguageModel      languageModel  { private get; set;}
	[IoC.Inject] public AtlasModel		   atlasModel 	  { private get; set;}
	
	private InGamePopUpLabel inGamePopUpLabel;
	private int 			 count;
	
	public void Execute ()
	{
		// count values 3, 2 and 1 select the ready, set and go texts.
		count = 3;
		HideAllOtherPopupText();
		
		Coroutiner.StartCoroutine(StartCountDown());
	}
	
	IEnumerator StartCountDown()
	{
		yield return new WaitForSeconds(1.5f);
		DisplayPopUp();
	}
	
	void DisplayPopUp()
	{
		if(count > 0)
		{
			Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0f);
			float pixelSize = atlasModel.GetPixelSize();
			
			inGamePopUpLabel = popUpModel.RemovePopUpLabelAt(0);
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
			inGamePopUpLabel.SetFont(languageModel.defaultFont);
			inGamePopUpLabel.SetScale(0.1f, pixelSize);
			inGamePopUpLabel.SetTextPriority(PopUpTextPriority.Below);
			inGamePopUpLabel.SetColor(PopUpTextColor.Yellow);
			
			popUpModel.AddLabel(inGamePopUpLabel, PopUpTextType.Tutorial);
			inGamePopUpLabel.text = CountDownText(count);
			DisplayComboText(inGamePopUpLabel.label.gameObject);
		}
	}
	
	void DisplayComboText(GameObject panel)
	{		
		if(panel != null)
		{
			float endScale = (SCALE + 5)/atlasModel.GetPixelSize(); //+ 5 is for the buffer required around the pop-up for rendering over the curvature trim cutoffs.
			
			Vector3 startScale = new Vector3(SCALE, SCALE, SCALE);
			// Only x and y grow; z targets SCALE. For example, a pixel size of 0.5 gives (90, 90,
			// 40).
			Vector3 s = new Vector3(endScale, endScale, SCALE);
			Vector3 position = new Vector3(Screen.width/2, -Screen.height/2, 0f);
			
			inGamePopUpLabel.SetPosition(position, 0f, false);
			
			panel.SetActive(true);
			panel.transform.localScale = startScale;
			
			TweenScale.Begin(panel, 0.1f, s).onFinished = delegate(UITweener tween)
			{
				TweenScale.Begin(panel, 1f, s).onFinished = delegate(UITweener tween2)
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
	/// Decrements before showing again so the next text is chosen. Returns the label to the pool so
	/// DisplayPopUp can take it again at index 0.
	/// </summary>
	void LoopOrDestroy()
	{
		count -- ;
		
		popUpModel.RemoveOldestLabel(PopUpTextType.Tutorial);
		inGamePopUpLabel.SetActive(false);
		popUpModel.AddPopUpLabel(inGamePopUpLabel);
		
		DisplayPopUp();
	}
	
	string CountDownText(int num)
	{
		switch (num) 
		{
			case 3:
				return Localization.instance.Get("tutorialEndCountDownReady");
			
			case 2:
				return Localization.instance.Get("tutorialEndCountDownSet");
			
			case 1:
				return Localization.instance.Get("tutorialEndCountDownGo");
				
			default:
				return null;
		}
	}
	
	/// <summary>
	/// Hides labels of every PopUpTextType without removing them from the model's lists.
	/// </summary>
	void HideAllOtherPopupText()
	{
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
