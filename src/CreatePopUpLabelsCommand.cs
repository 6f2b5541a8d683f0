/*
 * Fills the pop-up label pool with 15 hidden labels on the screen model's pop-up panel, one end of
 * frame after Execute. The pop-up text commands take labels from this pool at index 0, and several
 * of them put labels back.
 */
using System.Collections;
using UnityEngine;

public class CreatePopUpLabelsCommand : Command.ICommand
{
	private const int COUNT = 15;

	[IoC.Inject] public PopUpTextModel  popUpTextModel  { private get; set;}
	[IoC.Inject] public ScreenModel     screenModel     { private get; set;}

	public void Execute ()
	{
		Coroutiner.StartCoroutine (CreateLabels ());
	}	
	
	IEnumerator CreateLabels()
	{
		yield return new WaitForEndOfFrame();
		
		for(int i=0;i<COUNT;i++)
		{
			InGamePopUpLabel label = CreateLabel();
			popUpTextModel.AddPopUpLabel(label);
		}
	}	
	
	InGamePopUpLabel CreateLabel()
	{
		InGamePopUpLabel inGamePopUpLabel = new InGamePopUpLabel(screenModel.popUpPanel);
		inGamePopUpLabel.SetActive(false);

		return inGamePopUpLabel;
	}
}
