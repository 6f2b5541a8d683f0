/*
 * Once started outside the Game scene, polls about once a second for trial items whose expiry time
 * has passed. Each pass checks characters, cutlasses, guns and projectiles in that order. For the
 * first expired item of a kind, it turns the item's trial flag off, drops it from that kind's
 * trial collection and from the model's trial items, and sets the player's equipped item of that
 * kind from its NoTrial value. If any kind expired in the pass, TRIAL_UP_SELL is broadcast, and
 * each pass starts the next, with no end condition here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using IoC;
using Util.Time;

public class ExpiredSaleEventTrialCommand : Command.ICommand
{
	[Inject] public SaleEventsModel saleEventsModel { private get; set; }
	[Inject] public PlayerModel playerModel { private get; set; }
	[Inject] public SceneModel sceneModel { private get; set; }
	
	[Inject] public PlayerCharactersModel playerCharactersModel { private get; set; }
	[Inject] public PlayerCutlassModel playerCutlassModel { private get; set; }
	[Inject] public PlayerGunModel playerGunModel { private get; set; }
	[Inject] public PlayerProjectileModel playerProjectileModel { private get; set; }
	
	
	public void Execute()
	{
		// Outside the Game scene only, so a trial item is never swapped out during play. The check
		// is made once, at start.
		// A root that sets up no characters (the title) leaves the trials to the menu.
		if (playerModel != null && sceneModel.currentScene != GameScenes.Game && playerCharactersModel.GetAllPlayerCharacters().Count > 0)
		{
			Coroutiner.StartCoroutine(Check());
		}
	}

	private IEnumerator Check()
	{
		// WaitForSeconds counts scaled time, so a changed Time.timeScale stretches or shortens the
		// gap between passes.
		yield return new WaitForSeconds(1);

		Dictionary<string, TrialItem> trialItems = saleEventsModel.GetTrialItems();

		// Each result goes into its own variable, so all four kinds are checked every pass; a
		// single || expression would stop after the first expired kind.
		bool characterExpired = PlayerCharacter(trialItems);
		bool cutlassExpired = PlayerCutlass(trialItems);
		bool gunExpired = PlayerGun(trialItems);
		bool projectileExpired = PlayerProjectile(trialItems);

		if (characterExpired || cutlassExpired || gunExpired || projectileExpired)
		{
			Messenger.Broadcast("TRIAL_UP_SELL");
		}

		// Instead of looping, each pass launches a fresh coroutine once its own work is done.
		Coroutiner.StartCoroutine(Check());
	}

	private bool PlayerCharacter(Dictionary<string, TrialItem> trialItems)
	{
		// timeNotExpired is true when CheckIfTimeExpired found and removed an expired character
		// trial.
		bool timeNotExpired = CheckIfTimeExpired<PlayerCharacterType>(trialItems);
		
		if (timeNotExpired)
		{
			// The equipped character is taken from playerCharacterNoTrial whenever any character
			// trial expires, with no check of which character it was.
			playerModel.playerCharacter = playerModel.playerCharacterNoTrial;
		}
		
		return timeNotExpired;
	}
	
	private bool PlayerCutlass(Dictionary<string, TrialItem> trialItems)
	{
		bool timeNotExpired = CheckIfTimeExpired<PlayerCutlassType>(trialItems);
		
		if (timeNotExpired)
		{
			playerModel.playerCutlass = playerModel.playerCutlassNoTrial;
		}
		
		return timeNotExpired;
	}

    private bool PlayerGun(Dictionary<string, TrialItem> trialItems)
    {
        bool timeNotExpired = CheckIfTimeExpired<PlayerGunType>(trialItems);

        if (timeNotExpired)
        {
            playerModel.playerGun = playerModel.playerGunNoTrial;
        }

        return timeNotExpired;
    }
		
    private bool PlayerProjectile(Dictionary<string, TrialItem> trialItems)
    {
        bool timeNotExpired = CheckIfTimeExpired<PlayerProjectileType>(trialItems);

        if (timeNotExpired)
        {
            playerModel.playerProjectile = playerModel.playerProjectileNoTrial;
        }

        return timeNotExpired;
    }

    private bool CheckIfTimeExpired<T>(Dictionary<string, TrialItem> trialItems)
    {
		// Returns on the first expired match, so at most one item of kind T is removed per pass; a
		// second expired item of the same kind waits one more second for the next pass.
		foreach (KeyValuePair<String, TrialItem> entry in trialItems)
		{
			TrialItem trialItem = entry.Value;

			// Enum.IsDefined with a string is case-sensitive, so only an itemType spelled exactly
			// as a member of T counts as this kind.
			bool isType = Enum.IsDefined(typeof (T), trialItem.itemType);

			// An expiry equal to the current time already counts as expired.
			if (isType && TimeRemaining.CurrentTime() >= trialItem.expiryTime)
			{
				TurnOffTrial(trialItem.itemType);

				// trailItem is overwritten for every expired kind, so after a pass in which a gun
				// and a projectile both expired it holds the projectile, the last kind checked.
				saleEventsModel.trailItem = trialItem;
				saleEventsModel.DeleteTrialItem(trialItem);

				return true;
			}
		}

		return false;
    }

	/// <summary>
	/// Finds the item's kind by testing the enums in the order character, cutlass, gun, projectile,
	/// clears that item's trial flag, and removes its key from the matching trial collection when
	/// present.
	/// </summary>
	private void TurnOffTrial(string itemType)
	{
		if (Enum.IsDefined(typeof(PlayerCharacterType), itemType))
		{
			PlayerCharacterType key = (PlayerCharacterType)Enum.Parse(typeof(PlayerCharacterType), itemType, true);
			playerCharactersModel.GetPlayerCharacter(key).trial = false;
			
			if (saleEventsModel.characterTrial.ContainsKey(key))
			{
				saleEventsModel.characterTrial.Remove(key);
			}
		}
		else if (Enum.IsDefined(typeof(PlayerCutlassType), itemType))
		{
			PlayerCutlassType key = (PlayerCutlassType)Enum.Parse(typeof(PlayerCutlassType), itemType, true);
			playerCutlassModel.GetPlayerCutlass(key).trial = false;
			
			if (saleEventsModel.cutlassTrial.ContainsKey(key))
			{
				saleEventsModel.cutlassTrial.Remove(key);
			}
		}
		else if (Enum.IsDefined(typeof(PlayerGunType), itemType))
		{
			PlayerGunType key = (PlayerGunType)Enum.Parse(typeof(PlayerGunType), itemType, true);
			playerGunModel.GetPlayerGun(key).trial = false;
			
			if (saleEventsModel.gunTrial.ContainsKey(key))
			{
				saleEventsModel.gunTrial.Remove(key);
			}
		}
		else if (Enum.IsDefined(typeof(PlayerProjectileType), itemType))
		{
			PlayerProjectileType key = (PlayerProjectileType)Enum.Parse(typeof(PlayerProjectileType), itemType, true);
			playerProjectileModel.GetPlayerProjectiles(key).trial = false;
			
			if (saleEventsModel.projectileTrial.ContainsKey(key))
			{
				saleEventsModel.projectileTrial.Remove(key);
			}
		}
	}
}
