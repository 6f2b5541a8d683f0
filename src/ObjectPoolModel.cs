/*
 * Keeps ready-made, inactive copies of prefabs so game objects can be reused instead of created
 * each time they are needed. Entries are registered first. BuildObjectPool then instantiates each
 * entry's Count copies under one container object, and UpdateObjectPool later builds only the
 * entries added since. GetObjectForType hands out a pooled copy by entry name, or a fresh instance
 * when that entry's list is empty, and PoolObject takes objects back by the same name. Entries[i]
 * and Pool[i] share an index, so entries must not be removed or reordered after building.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ObjectPoolModel {

	/// <summary>
	/// One list of idle objects per entry, indexed in step with Entries. It is null until
	/// BuildObjectPool runs, and shorter than Entries after new entries are added, until
	/// UpdateObjectPool resizes it.
	/// </summary>
	private List<GameObject>[] Pool;
	
	/// <summary>
	/// Parent of every idle pooled object. PoolObject does nothing while this is null, and the
	/// preload coroutine uses "still parented here" to tell idle objects from ones already handed
	/// out.
	/// </summary>
	private GameObject ContainerObject;
	
	/// <summary>
	/// Registered entries in registration order. GetObjectForType and PoolObject scan it by name
	/// and act on the first match, so with duplicate names PoolObject always fills the earliest
	/// entry.
	/// </summary>
	private List<ObjectPoolEntry> Entries = new List<ObjectPoolEntry>();

	public static ObjectPoolModel instance { get; private set; }
	
	/// <summary>
	/// Number of entries that already have a list in Pool; UpdateObjectPool starts building from
	/// this index.
	/// </summary>
	private int objectPoolLengthAtBuild;

	/// <summary>
	/// Each construction replaces the static instance and registers Destroy to run on the
	/// SCENE_CHANGE message.
	/// </summary>
	public ObjectPoolModel()
	{
		instance = this;
		Messenger.AddListener (MessageTypes.SCENE_CHANGE, Destroy);
	}
	
	/// <summary>
	/// Only records the entry; nothing is instantiated until BuildObjectPool or UpdateObjectPool
	/// runs, and looking the entry up before then throws, since it has no slot in Pool yet.
	/// </summary>
	public void AddObjectPoolEntry(ObjectPoolEntry objectPoolEntry)
	{
		Entries.Add (objectPoolEntry);
	}

	/// <summary>
	/// Builds the pool for all registered entries: a new container object, a new Pool array sized
	/// to Entries, then Build for each index. Calling it again creates another container and
	/// replaces every list.
	/// </summary>
	public void BuildObjectPool()
	{
		// Recorded before building so UpdateObjectPool knows which entries already have lists.
		objectPoolLengthAtBuild = Entries.Count;

		ContainerObject = new GameObject("ObjectPoolContainer");
		
		Pool = new List<GameObject>[Entries.Count];
		for (int i=0; i < Entries.Count; i++)
		{
			Build(i);            
		}

	}

	public void UpdateObjectPool()
	{
		// Array.Resize copies the existing lists into the larger array, so already built entries
		// keep their idle objects; only the new tail slots start null.
		System.Array.Resize( ref Pool, Entries.Count );
		// Example: built with 3 entries, then 2 more added. Pool grows to 5, Build runs for
		// indices 3 and 4, and the mark becomes 5. With nothing added the loop does not run.
		for (int i = objectPoolLengthAtBuild; i < Entries.Count; i++)
		{
			Build(i);
		}
		objectPoolLengthAtBuild = Entries.Count;
	}

	/// <summary>
	/// Fills Pool[i] with Entries[i].Count fresh copies of the prefab. A Count of zero leaves an
	/// empty list, so every lookup of that entry instantiates on demand unless onlyPooled is set.
	/// </summary>
	void Build(int i)
	{
		ObjectPoolEntry objectPoolEntry = Entries[i];

		Pool[i] = new List<GameObject>();

		GameObject[] newObjs = new GameObject[objectPoolEntry.Count];

		for (int j=0; j < objectPoolEntry.Count; j++)
		{
			GameObject newObj = Object.Instantiate(objectPoolEntry.Prefab) as GameObject;
			// Unity names instances after the prefab with a clone suffix; renaming to the entry
			// name lets PoolObject find the entry from obj.name when no name is passed.
			newObj.name = objectPoolEntry.name;

			newObjs[j] = newObj;

			// Passing the entry name files the copy under the first entry with that name,
			// deactivated and parented under the container.
			PoolObject (newObj,objectPoolEntry.name);
		}

		// This class has no MonoBehaviour base, so it cannot start coroutines itself and hands the
		// routine to Coroutiner; the routine continues over later frames after Build returns.
		Coroutiner.StartCoroutine (PreloadPoolObjectTextures (newObjs));
	}
	
	/// <summary>
	/// Activates the idle copies for one frame and then hides them again, so each has been active
	/// once before it is first requested. The yield between the two loops supplies that frame.
	/// </summary>
	IEnumerator PreloadPoolObjectTextures(GameObject[] objects)
	{
		for (int i = 0; i < objects.Length; i++)
		{
			GameObject newObj = objects[i];

			// Objects with an AudioSource stay inactive. Objects no longer under the container
			// were already taken by GetObjectForType and are left alone. The move keeps y but sets
			// x to 0 and z to 100, and the object keeps this position after it is hidden.
			if(newObj.GetComponent<AudioSource>()==null && newObj.transform.parent == ContainerObject.transform)
			{
				newObj.transform.position = new Vector3(0, newObj.transform.position.y, 100);
				newObj.SetActive(true);
			}
		}
		
		// Waits one frame so the activated objects spend a frame active.
		yield return null;
		
		for (int i = 0; i < objects.Length; i++)
		{
			GameObject newObj = objects[i];
			// Checked again because GetObjectForType may have taken an object during that frame,
			// and deactivating it here would hide an object in use.
			if(newObj.GetComponent<AudioSource>()==null && newObj.transform.parent == ContainerObject.transform)
			{
				newObj.SetActive(false);
			}
		}
}
	/// <summary>
	/// Returns an active object for the entry named objectType. A pooled copy is taken from the
	/// front of its list, unparented and activated; if the list is empty, a new instance is made
	/// unless onlyPooled is set. Returns null when no entry has that name, or when onlyPooled is
	/// set and every entry with that name is empty.
	/// </summary>
	public GameObject GetObjectForType(string objectType,bool onlyPooled = false) {

		for(int i = 0; i < Entries.Count; i++ )
		{
			if(Entries[i].name != objectType) continue;

			if(Pool[i].Count > 0)
			{
				GameObject tempGO;

				tempGO = Pool[i][0];

				Pool[i].RemoveAt(0);
				
				// Clearing the parent marks the object as handed out; the preload coroutine skips
				// objects no longer under the container.
				tempGO.transform.parent = null;
				
				tempGO.SetActive(true);
				
				return tempGO;
			}
			else
			{
				// With onlyPooled the loop just moves on, so a later entry with the same name can
				// still serve the request.
				if(!onlyPooled)
				{
					// A fresh instance is neither parented nor added to the pool. It carries the
					// entry name, though, so PoolObject can take it in later and the entry's list
					// grows beyond its built Count.
					GameObject newObj = (GameObject)Object.Instantiate(Entries[i].Prefab);
					newObj.name = Entries[i].name;
					return newObj;
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Returns obj to the idle list of the first entry whose name equals objName, or obj.name when
	/// objName is null, deactivating it and parenting it under the container. Nothing happens when
	/// obj is null, when BuildObjectPool has not run, or when no entry matches; in those cases the
	/// object stays as it was.
	/// </summary>
	public void PoolObject(GameObject obj,string objName = null) {
		
		if(obj != null && ContainerObject != null)
		{
			for(int i =0; i < Entries.Count; i++)
			{
				if(objName != null)
				{
					if(Entries[i].name != objName) continue;
				}
				else
				{
					if(Entries[i].name != obj.name) continue;
				}

				obj.SetActive(false);

				obj.transform.parent = ContainerObject.transform;

				// Appended at the end while GetObjectForType takes from the front, so idle objects
				// are reused in the order they came back.
				Pool[i].Add(obj);

				return;
			}
		}
	}

	/// <summary>
	/// Handler registered for SCENE_CHANGE in the constructor.
	/// </summary>
	void Destroy()
	{
	}
}
	/// <summary>
	/// String names in the same form as entry names. GetObjectForType and PoolObject compare names
	/// with exact, case-sensitive string equality, so a constant resolves only if a registered
	/// entry's name matches it character for character.
	/// </summary>
	public class ObjectPoolTypes
	{
		//Actors
		public const string LARGE_COIN = "LargeCoin";
		public const string SMALL_COIN = "SmallCoin";
		public const string TARGET = "Target";
		public const string FINGER_POINTER = "Hand";
		public const string WARP_BOX = "ActorWarpBox";
		public const string TREASURE_CHEST = "TreasureChest";
		public const string EXIT = "Exit";
		
		//Environment
		public const string PRESSURE_PAD = "PressurePad";
		public const string FLIP_TILE = "FlipTile";
		public const string TILE_SLIDE = "TileSlide";
		public const string BARREL = "Barrel";
		public const string SMASHABLE_CRATE = "SmashableCrate";
		public const string SHAKING_CACTUS = "ShakingCactus";
		public const string EXPLODING_BARREL = "ExplodingBarrel";
		public const string WALL = "Wall";
		public const string HORIZONTAL_THREE_GRID_TRACK = "HorizontalThreeGridTrack";
		public const string HORIZONTAL_NINE_GRID_TRACK = "HorizontalNineGridTrack";
		
		//Environment Attacks
		public const string BOMB = "Bomb";
		public const string BOMB_CHAINED = "BombChained";
		public const string BOMB_BLOCK = "BombBlock";
		public const string BOMB_ORBIT = "BombOrbit";
		public const string BOMB_TRANSLATE = "BombTranslate";
		
		//Enemies
		public const string ENEMY_CANNON = "EnemyCannon";
		public const string ENEMY_COIN_COLLECTOR = "EnemyCoinCollector";
		public const string ENEMY_EXPLODING_PLANT = "EnemyExplodingPlant";
		public const string ENEMY_PROJECTILE_MAGE = "EnemyProjectileMage";
		public const string ENEMY_PROJECTILE = "EnemyProjectile";
		public const string ACTOR_SPLAT = "ActorSplat";
		public const string ENEMY_STATIC = "EnemyStatic";
		public const string ENEMY_STATIC_DOUBLE = "EnemyStaticDouble";
		public const string ENEMY_STATIC_THREE = "EnemyStaticThreeHit";
		public const string ENEMY_TRAP_DOOR = "EnemyTrapDoor";
		public const string ENEMY_VENUS_FLY_TRAP = "EnemyVenusFlyTrap";
		public const string ENEMY_STATIC_SHIELD_BOMB = "EnemyStaticShieldBomb";
		public const string ENEMY_STATIC_SHIELD = "EnemyStaticShield";
		public const string ENEMY_SHIELD_PROJECTILE = "EnemyShieldProjectile";
		public const string ENEMY_STATIC_SHIELD_BOMB_PROJECTILE = "EnemyShieldBombProjectile";
		public const string ENEMY_TOTEM_PILLA = "EnemyTotemPilla";
		public const string ENEMY_TOTEM_BLOCK_SPIKED = "EnemyTotemBlockSpiked";
		public const string ENEMY_BABOON = "EnemyBaboon";
		public const string ENEMY_MINE_CART = "EnemyMineCart";
		public const string FIRE_WALL = "FireWall";
		public const string ENEMY_BAMBOO_CANNON = "EnemyBambooCannon";
		
		//Env Attacks
		public const string ENVIRONMENT_CANNON_GUN_BOMB = "CannonGunBomb";
		
		//Projectiles
		public const string COCONUT = "Coconut";
		public const string BANANA = "Banana";
		public const string WATER_MELON = "WaterMelon";
		public const string PINEAPPLE = "Pineapple";
		
		
		//Player fire projectiles
		public const string PLAYER_CORK_PROJECTILE = "CH_HER_Cork";
		public const string PLAYER_BOMB_PROJECTILE = "CH_HER_Bomb";
		public const string PLAYER_ONE_HIT_PROJECTILE = "CH_HER_Ball";
		public const string PLAYER_DONUT_PROJECTILE = "CP_HER_Donut";
		public const string PLAYER_GLOVE_PROJECTILE = "CP_HER_Glove";
		public const string PLAYER_SODA_PROJECTILE = "CP_HER_Soda";
		public const string PLAYER_TEDDY_PROJECTILE = "CP_HER_Teddy";
		public const string PLAYER_CHICK_PROJECTILE = "CP_HER_Chick";

		//Player Projectile smoke
		public const string PLAYER_PROJECTILE_SMOKE_CORK = "PlayerSmokeCork";
		public const string PLAYER_PROJECTILE_SMOKE_DONUT = "PlayerSmokeDonut";
		public const string PLAYER_PROJECTILE_SMOKE_GLOVE = "PlayerSmokeGlove";
		public const string PLAYER_PROJECTILE_SMOKE_SODA = "PlayerSmokeSoda";
		public const string PLAYER_PROJECTILE_SMOKE_TEDDY = "PlayerSmokeTeddy";
		public const string PLAYER_PROJECTILE_SMOKE_CHICK = "PlayerSmokeChick";
		public const string PLAYER_PROJECTILE_SMOKE_BALL = "PlayerSmokeBall";
		public const string PLAYER_PROJECTILE_SMOKE_BOMB = "PlayerSmokeBomb";
		
		//Player Guns
		public const string PLAYER_PISTOL_GUN = "CP_HER_Pistol";
		public const string PLAYER_HAIRDRYER_GUN = "CP_HER_Hairdryer";
		public const string PLAYER_VIDEOCAMERA_GUN = "CP_HER_VideoCamera";
		public const string PLAYER_BANANA_GUN = "CP_HER_BananaGun";
		public const string PLAYER_WATER_PISTOL_GUN = "CP_HER_WaterPistol";
		public const string PLAYER_RAY_GUN = "CP_HER_RayGun";

		//Miscellaneous;
		public const string FOLLOW_LINE = "FollowLine";
		public const string TOUCH_LINE = "TouchLine";
		public const string TOUCH_CURSOR = "TouchCursor";
		public const string PARTICAL_EFFECT = "ParticalEffect";
		public const string BLOCKED_HIT_EFFECT = "BlockedHitEffect";
		
		//Power Ups
		public const string POWER_UP_CUTLAS = "PowerUpCutlas";
		public const string POWER_UP_ENEMIES_DIE_ON_ONE_HIT = "PowerUpEnemiesDieOnOneHit";
		public const string POWER_UP_DESTROY_BOMB_AND_SHIELD = "PowerUpDestroyBombAndShield";
		public const string POWER_UP_COIN_AREA = "PowerUpCoinArea";
		public const string POWER_UP_COIN_MAGNET = "PowerUpCoinMagnet";
		public const string POWER_UP_MYSTERY_BOX = "PowerUpMysteryBox";
		public const string POWER_UP_RUBY = "PowerUpRuby";
		public const string POWER_UP_MULTIPLIER = "PowerUpMultiplier";
		public const string POWER_UP_PLAYER_PROJECTILE_BOMB = "PowerUpPlayerProjectileBomb";
		
		//Effects
		public const string EFFECT_BARREL_HIT = "BarrelHitEffect";
		public const string EFFECT_SMOKE_TRAIL = "SmokeTrailEffect";
		public const string EFFECT_BOMB_POWER_UP_EXPLOSION = "PlayerBombExplosionEffect";
		public const string EFFECT_ENEMY_HIT = "EnemyHitEffect";
		public const string EFFECT_ENEMY_DISAPPEAR = "EnemyDisappearEffect";
		public const string EFFECT_ENEMY_MAGE_CHANGE_POSITION = "EnemyMageChangePositionEffect";
		public const string EFFECT_TIKI_STATUE_STATE_CHANGE = "TikiChangeStateEffect";
		public const string EFFECT_TIKI_CHANGE_POOF = "TikiChangePoofEffect";
		public const string EFFECT_EXPLODING_BARREL = "ExplodingBarrelEffect";
		public const string EFFECT_COIN_PICK_UP = "CoinPickUpEffect";
		public const string EFFECT_COMBO_FIREWORK = "ComboFirework";
		public const string EFFECT_PLAYER_CHARACTER_SMOKE_TRAIL = "PlayerCharacterSmokeTrail";
		public const string EFFECT_ROCK_HIT = "RockHitEffect";
		public const string EFFECT_STATIC_DOUBLE_HIT = "StaticDoubleHitEffect";
		public const string EFFECT_PROJECTILE_TORNADO = "ProjectileTornado";
		public const string EFFECT_POWER_UP_EFFECT = "PowerUpEffect";
		public const string EFFECT_CANNON_SMOKE = "CannonSmoke";
		public const string EFFECT_CACTUS_HIT = "CactusHit";
		public const string EFFECT_TIKI_TOTEM_SPIKE_HIT = "TikiTotemSpikeHit";
		public const string EFFECT_PLAYER_CHARACTER_CUTLASS_SLASH = "PlayerCharacterCutlassSlash";
		public const string EFFECT_SLOW_DOWN_EFFECT = "TimeFreezeEffect";
		public const string EFFECT_COCONUT_EXPLODING_LEFT = "CoconutExplodingLeft";
		public const string EFFECT_COCONUT_EXPLODING_RIGHT = "CoconutExplodingRight";
		public const string EFFECT_BANANA_EXPLODING_LEFT = "BananaExplodingLeft";
		public const string EFFECT_BANANA_EXPLODING_RIGHT = "BananaExplodingRight";
		public const string EFFECT_ONE_HIT_EXPLODING = "OneHitExploding";
		public const string EFFECT_PINEAPPLE_TOP = "PineappleTop";
		public const string EFFECT_PINEAPPLE_BOTTOM = "PineappleBottom";
		public const string EFFECT_ORANGE_LEFT = "OrangeLeft";
		public const string EFFECT_ORANGE_RIGHT = "OrangeRight";
		public const string EFFECT_SNOW_BALL_HIT = "SnowBallHitEffect";
		public const string EFFECT_ENEMY_PROJECTILE_HIT = "EnemyProjectileHit";
		public const string EFFECT_AREA_SKIP = "AreaSkipEffect";
		public const string EFFECT_BOSS_DEFEAT = "BossDefeatEffect";
		public const string EFFECT_CANNON_BOSS_BARREL_HIT = "CannonBossBarrelHitEffect";
		public const string EFFECT_BOSS_HIT = "BossHitCorrectGreen";
		public const string EFFECT_BOSS_MISS = "BossMissFailRed";
		public const string EFFECT_LIGHTNING_BOLT = "LightningBolt";
		public const string EFFECT_CLEAR_AREA = "LightningStrikeEffect";
		
		//Audio
		public const string AUDIO_PISTOL_POP = "PistolPop";
		public const string AUDIO_PISTOL_ONE_HIT = "PistolOneHitShot";
		public const string AUDIO_PISTOL_CANNON = "PistolCannon";
		public const string AUDIO_COIN = "Coin";
		public const string AUDIO_COIN_LARGE = "CoinLarge";
		public const string AUDIO_ENEMY_PROJECTILE_THROW = "EnemyProjectileThrow";
		public const string AUDIO_WITCH_DOCTOR_DISAPPEAR = "WitchDoctorDisappear";
		public const string AUDIO_TIKI_TRANSFORMATION = "TikiTransformation";
		public const string AUDIO_TIKI_TRANSFORMATION_LAVA = "TikiTransformationLava";
		public const string AUDIO_POWER_UP_START = "PowerUpStart";
		public const string AUDIO_POWER_UP_COUNT_DOWN = "PowerUpCountDown";
		public const string AUDIO_POWER_UP_END = "PowerUpEnd";
		public const string AUDIO_COCONUT_FIRE = "CoconutFire";
		public const string AUDIO_STATIC_DOUBLE = "StaticDouble";
		public const string AUDIO_EXPLODING_BARREL = "ExplodingBarrelAudio";
		public const string AUDIO_CRATE_SMASH = "CrateSmash";
		public const string AUDIO_BARREL_SMASH = "BarrelSmash";
		public const string AUDIO_BOOM_SPLAT = "BoomSplat";
		public const string AUDIO_TRAPDOOR_OPEN = "TrapdoorOpen";
		public const string AUDIO_TRAPDOOR_CLOSE = "TrapdoorClose";
		public const string AUDIO_CONTINUE = "ContinueAudio";
		public const string AUDIO_PURCHASED = "PurchasedAudio";
		public const string AUDIO_MISSION_GOAL_COMPLETE = "MissionGoalComplete";
		public const string AUDIO_MISSION_SET_COMPLETE = "MissionSetComplete";
		public const string AUDIO_FOOTSTEP_1 = "Footsteps1";
		public const string AUDIO_FOOTSTEP_2 = "Footsteps2";
		public const string AUDIO_FOOTSTEP_3 = "Footsteps3";
		public const string AUDIO_FOOTSTEP_4 = "Footsteps4";
		public const string AUDIO_MONKEY_1 = "Monkey1";
		public const string AUDIO_MONKEY_2 = "Monkey2";
		public const string AUDIO_MONKEY_3 = "Monkey3";
		public const string AUDIO_MONKEY_HIT = "MonkeyHit";
		public const string AUDIO_SELECT_TICK = "SelectTick";
		public const string AUDIO_GAME_MUSIC = "GameMusic";
		public const string AUDIO_COIN_RUSH_MUSIC = "CoinRushMusic";
		public const string AUDIO_MENU_MUSIC = "MenuMusic";
		public const string AUDIO_CACTUS_HIT = "CactusHitAudio";
		public const string AUDIO_COIN_COLLECTOR_HIT = "CoinCollectorHit";
		public const string AUDIO_HIGH_SCORE = "HighScore";
		public const string AUDIO_LAVA_TOUCH = "LavaTouch";
		public const string AUDIO_MYSTERY_BOX = "MysteryBox";
		public const string AUDIO_BANANA_SLICE = "BananaSlice";
		public const string AUDIO_COCONUT_SLICE = "CoconutSlice";
		public const string AUDIO_ACTOR_TARGETED_1 = "ActorTargeted1";
		public const string AUDIO_ACTOR_TARGETED_2 = "ActorTargeted2";
		public const string AUDIO_ACTOR_TARGETED_3 = "ActorTargeted3";
		public const string AUDIO_ACTOR_TARGETED_4 = "ActorTargeted4";
		public const string AUDIO_ACTOR_TARGETED_5 = "ActorTargeted5";
		public const string AUDIO_ACTOR_TARGETED_6 = "ActorTargeted6";
		public const string AUDIO_COMBO_1 = "Combo1";
		public const string AUDIO_COMBO_2 = "Combo2";
		public const string AUDIO_COMBO_3 = "Combo3";
		public const string AUDIO_BANNER_APPEAR = "BannerAppear";
		public const string AUDIO_AREA_BANNER_APPEAR = "AreaBannerAppear";
		public const string AUDIO_AREA_BANNER_DISAPPEAR = "AreaBannerDisappear";
		public const string AUDIO_PLAYER_HIT_BY_PROJECTILE = "PlayerHitByProjectile";
		public const string AUDIO_START_GAME_SOUND = "StartGameSound";
		public const string AUDIO_TREASURE_CHEST_OPEN_POSITIVE = "TreasureChestOpenPositive";
		public const string AUDIO_TREASURE_CHEST_OPEN_NEGATIVE = "TreasureChestOpenNegative";
		public const string AUDIO_ROCK_HAMMER_HIT = "RockHammerHit";
		public const string AUDIO_MULTIPLIER_POWER_UP_HIT = "MultiplierPowerUpHit";
		public const string AUDIO_COIN_HOOK_POWER_UP = "CoinHookPowerUp";
		public const string AUDIO_CUTLASS_SWIPE = "CutlassSwipe";
		public const string AUDIO_CUTLASS_POWER_UP = "CutlassPowerUp";
		public const string AUDIO_DIFFICULTY_BANNER = "DifficultyBanner";
		public const string AUDIO_CAMERA_ZOOM_IN = "CameraZoomIn";
		public const string AUDIO_CAMERA_ZOOM_OUT = "CameraZoomOut";
		
		public const string DAILY_CHALLENGE_SLIDE_PIECE_1 = "DailyChallengeSlidePiece1";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_2 = "DailyChallengeSlidePiece2";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_3 = "DailyChallengeSlidePiece3";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_4 = "DailyChallengeSlidePiece4";				
		public const string DAILY_CHALLENGE_SLIDE_PIECE_5 = "DailyChallengeSlidePiece5";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_6 = "DailyChallengeSlidePiece6";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_7 = "DailyChallengeSlidePiece7";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_8 = "DailyChallengeSlidePiece8";
		public const string DAILY_CHALLENGE_SLIDE_PIECE_9 = "DailyChallengeSlidePiece9";				
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_1 = "DailyChallengePowerUpPiece1";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_2 = "DailyChallengePowerUpPiece2";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_3 = "DailyChallengePowerUpPiece3";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_4 = "DailyChallengePowerUpPiece4";				
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_5 = "DailyChallengePowerUpPiece5";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_6 = "DailyChallengePowerUpPiece6";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_7 = "DailyChallengePowerUpPiece7";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_8 = "DailyChallengePowerUpPiece8";
		public const string DAILY_CHALLENGE_POWER_UP_PIECE_9 = "DailyChallengePowerUpPiece9";
		public const string DAILY_CHALLENGE_PICK_UP = "DailyChallengePickUp";
		public const string DAILY_CHALLENGE_PUT_DOWN = "DailyChallengePutDown";
		public const string DAILY_CHALLENGE_POWER_UP = "DailyChallengePowerUp";

		public const string WEEKLY_CHALLENGE_TOKEN = "_WeeklyChallengeToken";

		public const string CANNON_BOSS = "CannonBoss";
		public const string CANNON_BOSS_PROJECTILE = "CannonBossProjectile";
		public const string COCONUT_BOSS_PROJECTILE = "CoconutBossProjectile";
		public const string KRAKEN_BOSS = "KrakenBoss";
		
		public const string CANNON_BOSS_INTRO_MUSIC = "CannonBossIntroMusic";
		public const string CANNON_BOSS_CANNONS_HIT = "CannonBossCannonsHit";
		public const string CANNON_BOSS_MELON_REBOUND_1 = "CannonBossMelonRebound1";
		public const string CANNON_BOSS_MELON_REBOUND_2 = "CannonBossMelonRebound2";
		public const string CANNON_BOSS_MELON_REBOUND_3 = "CannonBossMelonRebound3";
		public const string CANNON_BOSS_MELON_REBOUND_4 = "CannonBossMelonRebound4";
		public const string CANNON_BOSS_MELON_REBOUND_5 = "CannonBossMelonRebound5";
		public const string CANNON_BOSS_CANNON_FIRE = "CannonBossCannonFire";
		public const string CANNON_BOSS_BARREL_ROTATE = "CannonBossBarrelRotate";
		public const string CANNON_BOSS_MELON_LOCKON = "CannonBossMelonLockon";
		public const string CANNON_BOSS_FAIL_PHASE = "CannonBossFailPhase";
		public const string CANNON_BOSS_LAUGH = "CannonBossLaugh";
		public const string CANNON_BOSS_DEATH = "CannonBossDeath";
		public const string CANNON_BOSS_HURT = "CannonBossHurt";
		public const string CANNON_BOSS_HURT_2 = "CannonBossHurt2";
		public const string CANNON_BOSS_HURT_3 = "CannonBossHurt3";
		public const string CANNON_BOSS_DAZED = "CannonBossDazed";
		public const string CANNON_BOSS_LIFE_1 = "CannonBossLife1";
		public const string CANNON_BOSS_LIFE_2 = "CannonBossLife2";
		public const string CANNON_BOSS_LIFE_3 = "CannonBossLife3";
		public const string CANNON_BOSS_REMOVED = "CannonBossRemoved";

		public const string BUTTON_RESUME_GAME = "ButtonResumeGame";
	}
