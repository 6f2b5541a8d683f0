/*
 * Waits two seconds, raises the difficulty level by one, then broadcasts INCREASE_DIFFICULTY so
 * listeners read the new value.
 */
using System.Collections;

public class IncreaseDifficultyCommand : Command.ICommand {
	
	[IoC.Inject]
	public DifficultyModel difficultyModel{private get; set;}
	
	public void Execute()
	{
		Coroutiner.StartCoroutine(IncreaseDifficulty());
	}
	
	private IEnumerator IncreaseDifficulty()
	{
		yield return new UnityEngine.WaitForSeconds(2f);
		
		difficultyModel.difficulty++;
		
		Messenger.Broadcast("INCREASE_DIFFICULTY");
	}
}
