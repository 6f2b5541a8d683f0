/*
 * Registers the actor prefabs with the shared object pool model. Execute names each prefab and its
 * copy count, and Create loads that prefab from Resources and hands the model a new
 * ObjectPoolEntry. The pool controllers call the model's BuildObjectPool only after commands like
 * this one have run.
 */
using IoC;
using UnityEngine;

public class AddActorsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/Actors/";
	/// <summary>
	/// Daily challenge slide pieces load from this subfolder, e.g.
	/// 'Prefabs/Actors/dailychallenge/DailyChallengeSlidePiece1'.
	/// </summary>
	private const string DIR_DAILY_CHALLENGE = "Prefabs/Actors/dailychallenge/";
	
	public AddActorsToObjectPoolCommand()
	{
		
	}
	
	/// <summary>
	/// Create reads this for every entry, so Execute must run after injection.
	/// </summary>
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	public void Execute()
	{
		Create("Barrel", AddActorsToObjectPoolCommand.DIR);
		Create("ExplodingBarrel", AddActorsToObjectPoolCommand.DIR);
		Create("ActorSplat", AddActorsToObjectPoolCommand.DIR);
		// Calls without a third argument keep five copies; here 1 overrides that.
		Create("ActorWarpBox", AddActorsToObjectPoolCommand.DIR, 1);
		Create("TreasureChest", AddActorsToObjectPoolCommand.DIR);
		Create("SmashableCrate", AddActorsToObjectPoolCommand.DIR);
		Create("ShakingCactus", AddActorsToObjectPoolCommand.DIR);
		Create("Wall", AddActorsToObjectPoolCommand.DIR);
		Create("HorizontalThreeGridTrack", AddActorsToObjectPoolCommand.DIR, 6);
		Create("HorizontalNineGridTrack", AddActorsToObjectPoolCommand.DIR, 5);
		Create("PressurePad", AddActorsToObjectPoolCommand.DIR);
		Create("FlipTile", AddActorsToObjectPoolCommand.DIR);
		Create("Exit", AddActorsToObjectPoolCommand.DIR, 1);
		
		//Daily challenge 
		Create("DailyChallengeSlidePiece1", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece2", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece3", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece4", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece5", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece6", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece7", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece8", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengeSlidePiece9", AddActorsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
	}
	
	/// <summary>
	/// The path is dir + type, so 'Prefabs/Actors/' + 'Barrel' loads Barrel with five copies.
	/// </summary>
	private void Create(string type, string dir = "Prefabs/Actors/", int count = 5)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    // The entry is named after the loaded prefab, not type; a path with no asset leaves prefab
	    // null, so this line throws and the later Create calls in Execute are not made.
	    entry.name = prefab.name;
		
	    this.model.AddObjectPoolEntry(entry);
	}
}
