/// <summary>
/// Holds shared game data types: plain structs that bundle pop-up, targeting, tile-grid, touch,
/// trial-item and weekly scoreboard values, and enums naming power-ups, prizes, swipes, scenes and
/// ranks. None has methods. Because the structs are value types, assigning one copies its fields,
/// though GameObject and UserAccount fields still refer to the same objects.
/// </summary>
public struct PopUpData
{
	public UnityEngine.GameObject popUp;
	public AudioType audioType;
	public bool forceOverride;
	public float length;
	public bool pause;
	public System.Action callback;
}

public enum PopUpTextColor
{
	White,
	Yellow,
	Red,
	Green,
}

public enum PopUpTextPriority
{
	Above,
	Below,
}

public enum PopUpTextType
{
	CountDown,
	Combo,
	Score,
	Tutorial,
}

public enum PowerUp
{
	Cutlas,
	Multiplier,
	DestoryBombsAndShields,
	EnemiesDieOnOneHit,
	PlayerProjectileBomb,
	CoinMagnet,
	CoinArea,
	/// <summary>
	/// None is the last member, so its value is 7, not 0; an unset PowerUp field defaults to
	/// Cutlas, not None, so code must set None explicitly.
	/// </summary>
	None,
}

public enum PowerUpInUse
{
	InUse,
	NotInUse,
}

public enum PowerUpSingleUse
{
	Cutlas,
	MysteryBox,
	ScoreBonus,
	AreaSkip,
	SlowDown,
	ClearArea,
	UltraAreaSkip,
	SHOTGUN_SHELLS,
}

public enum PowerUpUpgrade
{
	/// <summary>
	/// Members are numbered in order, so each grade's underlying value equals its digit, Grade0
	/// being 0 and Grade6 being 6.
	/// </summary>
	Grade0,
	Grade1,
	Grade2,
	Grade3,
	Grade4,
	Grade5,
	Grade6,
}

public enum RankPosition
{
	UP,
	DOWN,
	SAME,
	NEW,
}

public enum SceneToLoad
{
	GameScene,
	MenuScene,
}

public enum SceneWindow
{
	Default,
	PowerUps,
}

public enum Swipe
{
	UP,
	DOWN,
	LEFT,
	RIGHT,
	/// <summary>
	/// NULL has value 4, so a default Swipe is UP rather than NULL; an unassigned swipe reads as a
	/// real upward swipe.
	/// </summary>
	NULL,
}

public struct TargetData
{
	public UnityEngine.GameObject objectToTarget;
	public UnityEngine.GameObject targetSprite;
	public TargetType type;
}

public enum TargetType
{
	Actor,
	Projectile,
}

public struct TileGridInfo
{
	public bool inUse;
	public bool exitSwitch;
	public UnityEngine.GameObject gameObject;
	public bool throwProjectile;
}

public struct TouchedObject
{
	public UnityEngine.GameObject objectHit;
	public UnityEngine.Vector3 point;
}

public struct TrialItem
{
	public string itemType;
	public long expiryTime;
	public int oneTimeValue;
}

public enum TrialItemType
{
	Character,
	Cutlass,
	Gun,
	Projectile,
}

public enum UltimateMysteryBoxPrize
{
	CharacterTokenBamboo_3,
	CharacterTokenCutlass_3,
	Cutlasses_5,
	Cutlasses_10,
	Cutlasses_15,
	Coins_2500,
	Coins_5000,
	Coins_7500,
	Coins_10000,
	ScoreBonus_3,
	AreaSkip_3,
	Treasure_1,
	Treasure_2,
	Treasure_3,
	Treasure_4,
	Treasure_5,
	Treasure_6,
	Treasure_7,
	Treasure_8,
	Ruby_3,
	Coins_250000,
}

public enum UltimateMysteryBoxTreasure
{
	Coffee,
	SurfBoard,
	BowlingPin,
	Burger,
	GoldenPoo,
	CupCake,
	TeddyBear,
	SunGlasses,
}

public enum UnlockToken
{
	/// <summary>
	/// None comes first with value 0, so an unset token field already reads as None.
	/// </summary>
	None,
	CutlassToken,
	BambooToken,
}

public enum VideoAdvertType
{
	FREE_COINS,
	FREE_RUBY,
	FREE_CONTINUE,
}

public struct WeeklyScoreBoardDataAndRanks
{
	public int id;
	public Backend.Shared.Model.UserAccount userAccount;
	public int score;
	public string country;
	public int multiplier;
	public bool rank;
}
