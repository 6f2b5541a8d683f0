/*
 * When a touch ends, reports any combo above 1, picks an audio cue for it, and then resets the
 * combo model.
 */
using System.Collections;

public class ComboHandlerCommand : Command.ICommand {

	[IoC.Inject]
	public ComboModel comboModel{private get; set;}
	
    public void Execute()
    {
		int currentCombo = comboModel.GetComboAmount();
		
		if(currentCombo > 1)
		{
			Messenger.Broadcast<int>("SUCCESSFUL_COMBO", currentCombo);
			
			// A combo of 2–3 plays Combo1, 4–5 plays Combo2 and 6 plays Combo3. A combo of 7 or
			// more still broadcasts SUCCESSFUL_COMBO but plays no cue.
			switch(currentCombo)
			{
				case 2:
				case 3:
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Combo1);
					break;
				case 4:
				case 5:
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Combo2);
					break;
				case 6:
					Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.Combo3);
					break;
			}
		}
		
		// The reset waits for the end of the frame, so the combo value is still intact for the
		// rest of this frame.
		Coroutiner.StartCoroutine(ResetComboModel());
    }
	
	private IEnumerator ResetComboModel()
	{
		yield return new UnityEngine.WaitForEndOfFrame();
			
		comboModel.ResetCombo();
	}
}
