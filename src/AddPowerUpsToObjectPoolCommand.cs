/*
 * Registers the in-game power-up prefabs with the object pool model from three folders: general
 * power-ups, nine daily challenge pieces, and the weekly challenge tokens. Every entry holds one
 * copy. The number of weekly tokens is read from WeeklyChallengeModel, so Execute needs that model
 * injected as well as the pool model.
 */
using IoC;
using UnityEngine;

public class AddPowerUpsToObjectPoolCommand : Command.ICommand
{
	private const string DIR = "Prefabs/InGamePowerUps/";
	private const string DIR_DAILY_CHALLENGE = "Prefabs/InGamePowerUps/dailychallenge/";
	private const string DIR_WEEKLY_CHALLENGE = "Prefabs/InGamePowerUps/weeklychallenge/";
	public AddPowerUpsToObjectPoolCommand()
	{
		
	}
	
	[Inject]
    public ObjectPoolModel model { private get; set; }
	
	/// <summary>
	/// Only DIFFERNT_TYPES_OF_TOKENS is read from this model, to size the token loop.
	/// </summary>
	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel{private get;set;}
	
	public void Execute()
	{
		Create("PowerUpCutlas", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpEnemiesDieOnOneHit", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpDestroyBombAndShield", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpCoinArea", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpCoinMagnet", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpMysteryBox", AddPowerUpsToObjectPoolCommand.DIR, 1);
		Create("PowerUpRuby", AddPowerUpsToObjectPoolCommand.DIR, 1);

		Create("PowerUpMultiplier", AddPowerUpsToObjectPoolCommand.DIR, 1);
		
		Create("PowerUpPlayerProjectileBomb", AddPowerUpsToObjectPoolCommand.DIR, 1);
		
		//Daily challenge
		Create("DailyChallengePowerUpPiece1", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece2", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece3", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece4", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece5", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece6", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece7", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece8", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		Create("DailyChallengePowerUpPiece9", AddPowerUpsToObjectPoolCommand.DIR_DAILY_CHALLENGE, 1);
		
		//Weekly challenge
		for(int i = 1; i <= weeklyChallengeModel.DIFFERNT_TYPES_OF_TOKENS; i++)
		{
			// Tokens run from 1 up to and including the token count; with a count of 3 the loop
			// loads '1_WeeklyChallengeToken', '2_WeeklyChallengeToken' and
			// '3_WeeklyChallengeToken', and a count of zero or less adds none.
			string token = i.ToString() + "_WeeklyChallengeToken";
			Create(token, DIR_WEEKLY_CHALLENGE, 1);
		}
	}
	
	/// <summary>
	/// Every call in Execute passes both dir and count, so the defaults apply only to callers that
	/// omit them.
	/// </summary>
	private void Create(string type, string dir = "Prefabs/InGamePowerUps/", int count = 1)
	{
	    ObjectPoolEntry entry = new ObjectPoolEntry();
		GameObject prefab = Resources.Load(dir + type) as GameObject;
	    entry.Prefab = prefab;
	    entry.Count = count;
	    // The entry name is the loaded prefab's name; a missing asset, such as a token number with
	    // no prefab, leaves prefab null and this line throws.
	    entry.name = prefab.name;
	    this.model.AddObjectPoolEntry(entry);
	}
}
