/*
 * Creates in-game power-up actors from the object pool. Both Create overloads map the power-up
 * type to a pool object name through GetTypeName and hand off to CreatePowerUp. CreatePowerUp
 * parents the object to the current generated area, positions it, gives it the power-up model and
 * calls Init. The overload without a position leaves placement to whichever listener handles
 * ADD_TO_RANDOM_POSITION.
 */
using UnityEngine;
using IoC;

public class InGamePowerUpFactory : IPowerUpFactory
{
	public InGamePowerUpFactory()
	{
	}

	[Inject]
	public PowerUpModel powerUpModel { private get; set; }

	[Inject]
	public DailyChallengeModel dailyChallengeModel { private get; set; }

	[Inject]
	public WeeklyChallengeModel weeklyChallengeModel { private get; set; }

	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	public IActor Create (InGamePowerUpType type)
	{
		string objectName = GetTypeName(type);
		// Vector3.zero is never read here because manualPosition is false.
		return CreatePowerUp(objectName, type, Vector3.zero, false);
	}

	public IActor Create (InGamePowerUpType type, Vector3 position)
	{
		string objectName = GetTypeName(type);
		return CreatePowerUp(objectName, type, position, true);
	}

	/// <summary>
	/// Daily and weekly challenge types ask their models for the object name, so the pooled piece
	/// can vary between calls; every other listed type maps to a fixed pool name.
	/// </summary>
	private string GetTypeName(InGamePowerUpType type)
	{
		string objectName = string.Empty;
		
		switch (type)
		{
			case InGamePowerUpType.Cutlass:
				objectName = "PowerUpCutlas";
				break;

			case InGamePowerUpType.EnemiesDieOnOneHit:
				objectName = "PowerUpEnemiesDieOnOneHit";
				break;

			case InGamePowerUpType.DestroyBombAndShield:
				objectName = "PowerUpDestroyBombAndShield";
				break;
			
			case InGamePowerUpType.CoinAreas:
				objectName = "PowerUpCoinArea";
				break;
			
			case InGamePowerUpType.CoinMagnet:
				objectName = "PowerUpCoinMagnet";
				break;

			case InGamePowerUpType.MysteryBox:
				objectName = "PowerUpMysteryBox";
				break;

			case InGamePowerUpType.Ruby:
				objectName = "PowerUpRuby";
				break;

			case InGamePowerUpType.Mulitplier:
				objectName = "PowerUpMultiplier";
				break;

			case InGamePowerUpType.PlayerProjectileBomb:
				objectName = "PowerUpPlayerProjectileBomb";
				break;
            
            case InGamePowerUpType.DailyChallenge:
                objectName = dailyChallengeModel.GetDailyChallengePowerUpPiece();
				break;

			case InGamePowerUpType.WeeklyChallenge:
				objectName = weeklyChallengeModel.GetTokenObject();
				break;
		}

		return objectName;
	}

	private IActor CreatePowerUp (string powerUpType, InGamePowerUpType type, Vector3 position, bool manualPosition)
	{
		GameObject powerUpGameObject = ObjectPoolModel.instance.GetObjectForType(powerUpType, false);
		// set parent so it isnt lost when moving between parrallax containers
		powerUpGameObject.transform.parent = generateAreaModel.currentArea;
		
		//If position asigned, use that otherwise set to a new point
		if(!manualPosition)
		{
			Messenger.Broadcast<GameObject>(MessengerEvents.ADD_TO_RANDOM_POSITION, powerUpGameObject);
		}
		else 
		{
			// Takes x and z from the requested position but keeps the object's current world y,
			// then writes the result as a local position under the area; for example, a request of
			// (2, 5, 7) on an object at world y 1 gives local (2, 1, 7).
			Vector3 zeroZ = new Vector3(position.x, powerUpGameObject.transform.position.y, position.z);
			powerUpGameObject.transform.localPosition = zeroZ;
		}
		
		InGamePowerUp inGamePowerUp = powerUpGameObject.GetComponent<InGamePowerUp>();
        inGamePowerUp.powerUpModel = powerUpModel;
		inGamePowerUp.inGamePowerUpType = type;

		// Type and model are assigned first so Init can see them.
		inGamePowerUp.Init ();

		return inGamePowerUp;
	}


}
