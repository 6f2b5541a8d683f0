using System.Collections.Generic;
using IoC;
using UnityEngine;

/// <summary>
/// Power up model; contains data for the power ups.
/// </summary>
public class PowerUpModel
{
	#region Variables

	/// <summary>
	/// Contains whether the ruby has been collected during the player's
	/// current session.
	/// </summary>
	public bool rubyCollectedInSession;

	/// <summary>
	/// Contains the power ups collected during the player's current session.
	/// </summary>
	private Dictionary<InGamePowerUpType, int> powerUpCollected;

	/// <summary>
	/// Contains the power up to skip the player to next area.
	/// </summary>
	public InGamePowerUpType nextAreaPowerUp;

	/// <summary>
	/// Contains the power up length in seconds.
	/// </summary>
	private int _powerUpLengthInSeconds;

	/// <summary>
	/// Contains the time taken since the power up activation.
	/// </summary>
	private float _timeTaken;

	/// <summary>
	/// Contains the icon asset name of the power up being used.
	/// </summary>
	private string _iconType;

	/// <summary>
	/// Determines if any power up is currently in use.
	/// </summary>
	private bool powerUpInUse;

	/// <summary>
	/// Contains the maximum power up session time of one minute.
	/// </summary>
	public float powerUpSessionMax = 60.0f;

	/// <summary>
	/// The power up spawn time in gameplay.
	/// </summary>
	private int _spawnTime = 12;

	/// <summary>
	/// Contains the slow down time.
	/// </summary>
	public readonly float slowDownTime = 0.5f;

	/// <summary>
	/// Contains the ultra area skip time.
	/// </summary>
	public readonly float ultraAreaSkipTime = 3.0f;

	/// <summary>
	/// Contains the cultual power use.
	/// </summary>
	private PowerUpInUse _cutlass = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the x2 power up use.
	/// </summary>
	private PowerUpInUse _multiplier = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the destory bombs and shield power up use.
	/// </summary>
	private PowerUpInUse _destoryBombsAndShields = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the enemies die on one hit on power up use.
	/// </summary>
	private PowerUpInUse _enemiesDieOnOneHit = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the throw bomb power up use.
	/// </summary>
	private PowerUpInUse _playerProjectileBomb = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the coin magnet power up use.
	/// </summary>
	private PowerUpInUse _coinMagnet = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the coin area power up use.
	/// </summary>
	private PowerUpInUse _coinArea = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the area skip power up use.
	/// </summary>
	private PowerUpInUse _areaSkip = PowerUpInUse.NotInUse;

	/// <summary>
	/// Caontains the slow down power up use.
	/// </summary>
	private PowerUpInUse _slowDown = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the clear area power up use.
	/// </summary>
	private PowerUpInUse _cleaArea = PowerUpInUse.NotInUse;

	/// <summary>
	/// Contains the ultra area skip power up use.
	/// </summary>
	private PowerUpInUse _ultraAreaSkip = PowerUpInUse.NotInUse;

	#endregion

	#region Constructor

	/// <summary>
	/// Creates the session collection using the power up type comparer.
	/// </summary>
	public PowerUpModel() {
		// The custom enum comparer is passed in so lookups do not use the default enum equality.
		powerUpCollected = new Dictionary<InGamePowerUpType, int>(
			InGamePowerUpTypeEnumComparer.modelInstance);
	}

	#endregion
	
	#region Injected Dependencies
	
	/// <summary>
	/// Injection for the permanent data service.
	/// </summary>
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	#endregion

	#region Properties

	/// <summary>
	/// The property representation of the spawn time used in gameplay.
	/// </summary>
	public int spawnTime {
		get { return _spawnTime; }
	}

	#endregion

	#region Powerup Collected

	/// <summary>
	/// Used for enumerating the power up collectioned, determined by the
	/// type as a specific integer.
	/// </summary>
	public void EnumeratePowerUpCollected(InGamePowerUpType powerUp) {
		// A missing key is seeded with 0 so the increment below starts the session count at 1.
		if (!powerUpCollected.ContainsKey(powerUp)) {
			powerUpCollected[powerUp] = 0;
		}
		powerUpCollected[powerUp]++;
		// The permanent total is counted at the same time, so it keeps growing after
		// ClearSessionData.
		permanentDataService.EnumeratePowerUpCollected(powerUp);
	}

	/// <summary>
	/// Returns the amount of power up collected in one session.
	/// </summary>
	public int GetPowerUpCollectedInSession(InGamePowerUpType powerUp) {
		if (powerUpCollected.ContainsKey(powerUp)) {
			return powerUpCollected[powerUp];
		}
		// Reading an unseen type also stores 0 for it, so the getter adds a key as a side effect.
		return powerUpCollected[powerUp] = 0;
	}

	/// <summary>
	/// Returns the amount of power up collected in total through the game;
	/// note: that this value will persist on trial runs and after any
	/// mission is complete.
	/// </summary>
	public int GetPowerUpCollected(InGamePowerUpType powerUp) {
		return permanentDataService.GetPowerUpCollected(powerUp);
	}

	/// <summary>
	/// Returns the amount of power up collected in the mission screen.
	/// </summary>
	public int GetPowerUpCollectedInMission(InGamePowerUpType powerUp) {
		return permanentDataService.GetPowerUpCollectedInMission(powerUp);
	}

	#endregion

	#region Clear Functions

	/// <summary>
	/// Clears the session event data.
	/// </summary>
	public void ClearSessionData() {
		// Only session counts are cleared; the permanent totals and the in-use flags are
		// untouched.
		powerUpCollected.Clear();
	}

	#endregion

	#region Power Up Functions

	/// <summary>
	/// Gets/sets the power up length in seconds.
	/// </summary>
	public int powerUpLengthInSeconds {
		get {
			return _powerUpLengthInSeconds;
		}

		set {
			_powerUpLengthInSeconds = value;
			// Every set broadcasts, even when the value is unchanged.
			Messenger.Broadcast<int>("POWER_UP_LENGTH", value);
		}
	}

	/// <summary>
	/// Gets/sets power up time taken since activation.
	/// </summary>
	public float timeTaken {
		get {
			return _timeTaken;
		}

		set {
			_timeTaken = value;
			// Set every frame while a power-up runs, so each update also goes out as
			// POWER_UP_TIME_UPDATE.
			Messenger.Broadcast<float>("POWER_UP_TIME_UPDATE", value);
		}
	}

	/// <summary>
	/// Gets/sets the power up icon name.
	/// </summary>
	public string iconType {
		get {
			return _iconType;
		}

		set {
			_iconType = value;
			Messenger.Broadcast<string>("POWER_UP_ICON", value);
		}
	}

	/// <summary>
	/// Gets the power up that is currently in use.
	/// </summary>
	public PowerUp GetPowerUpInUse() {
		// Checks run in this fixed order, so when several are in use the earliest in the list is
		// reported.
		if (cutlass == PowerUpInUse.InUse) {
			return PowerUp.Cutlas;
		}
		if (multiplier == PowerUpInUse.InUse) {
			return PowerUp.Multiplier;
		}
		if (destoryBombsAndShields == PowerUpInUse.InUse) {
			return PowerUp.DestoryBombsAndShields;
		}
		if (enemiesDieOnOneHit == PowerUpInUse.InUse) {
			return PowerUp.EnemiesDieOnOneHit;
		}
		if (playerProjectileBomb == PowerUpInUse.InUse) {
			return PowerUp.PlayerProjectileBomb;
		}
		if (coinMagnet == PowerUpInUse.InUse) {
			return PowerUp.CoinMagnet;
		}
		if (coinArea == PowerUpInUse.InUse) {
			return PowerUp.CoinArea;
		}
		// Default return.
		return PowerUp.Cutlas;
	}

	/// <summary>
	/// Returns true if a power up is currently in use.
	/// </summary>
	public bool IsPowerUpCurrentlyInUse() {
		return powerUpInUse;
	}

	/// <summary>
	/// Use boolean to determine if any power up is active.
	/// </summary>
	private void SetPowerUpCurrentlyInUse(PowerUpInUse inUse) {
		// The flag follows the last setter called, whichever power-up it was, so setting one to
		// NotInUse clears it while another may still be InUse.
		powerUpInUse = (inUse == PowerUpInUse.InUse) ? true : false;
	}

	/// <summary>
	/// Gets/setters whether power up cutlas is in use.
	/// </summary>
	public PowerUpInUse cutlass {
		get {
			return _cutlass;
		}

		set {
			_cutlass = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/setters whether power up multiplier is in use.
	/// </summary>
	public PowerUpInUse multiplier {
		get {
			return _multiplier;
		}

		set {
			_multiplier = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up destory bombs and shields are in use.
	/// </summary>
	public PowerUpInUse destoryBombsAndShields {
		get {
			return _destoryBombsAndShields;
		}

		set {
			_destoryBombsAndShields = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up enemies die on one hit is in use.
	/// </summary>
	public PowerUpInUse enemiesDieOnOneHit {
		get {
			return _enemiesDieOnOneHit;
		}

		set {
			_enemiesDieOnOneHit = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up projectile bomb is in use.
	/// </summary>
	public PowerUpInUse playerProjectileBomb {
		get {
			return _playerProjectileBomb;
		}

		set {
			_playerProjectileBomb = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up coin magnet is in use.
	/// </summary>
	public PowerUpInUse coinMagnet {
		get {
			return _coinMagnet;
		}

		set {
			_coinMagnet = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up coin area is in use.
	/// </summary>
	public PowerUpInUse coinArea {
		get {
			return _coinArea;
		}

		set {
			_coinArea = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up area skip is in use.
	/// </summary>
	public PowerUpInUse areaSkip {
		get {
			return _areaSkip;
		}

		set {
			_areaSkip = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up slow down is in use.
	/// </summary>
	public PowerUpInUse slowDown {
		get {
			return _slowDown;
		}
		set {
			_slowDown = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up clear area is in use.
	/// </summary>
	public PowerUpInUse clearArea {
		get {
			return _cleaArea;
		}
		set {
			_cleaArea = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	/// <summary>
	/// Gets/sets whether power up ultra area skip is in use.
	/// </summary>
	public PowerUpInUse ultraAreaSkip {
		get {
			return _ultraAreaSkip;
		}
		set {
			_ultraAreaSkip = value;
			SetPowerUpCurrentlyInUse(value);
		}
	}

	#endregion
}
