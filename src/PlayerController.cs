using System.Collections;
using IoC;
using UnityEngine;

/// <summary>
/// Makes the player object from the equipped character and dresses it with the equipped cutlass,
/// gun and projectile, plays its animations and shows or hides its pistol. In a run it puts the
/// player in the first area and moves it on with the areas. Everything it makes is kept in the
/// player model, where the screens and the game commands find it.
/// </summary>
public class PlayerController : IInitialize
{
	const string MENU_IDLE = "Menu_Idle";
	const string CHARACTER_SELECT = "Character_Select";
	const string GAME_SHOOT = "Game_Shoot";
	const string GAME_RUN = "Game_Run";
	const string GAME_START = "Game_Start";
	const string GAME_SLASH = "Game_Slash";
	const string GAME_MAGIC = "Game_Magic";
	const string FINISHED_RUN = "Finished_Run";
	const string BOMB = "Prefabs/Projectiles/player/CH_HER_Bomb";
	const float MOVE_TIME = 3f;

	[Inject]
	public PlayerModel playerModel { private get; set; }

	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }

	[Inject]
	public AreaModel areaModel { private get; set; }

	[Inject]
	public PlayerCutlassModel playerCutlassModel { private get; set; }

	[Inject]
	public PlayerProjectileModel playerProjectileModel { private get; set; }

	[Inject]
	public Command.ICommandFactory commandFactory { private get; set; }

	public PlayerController()
	{
	}

	/// <summary>
	/// Nothing asks for a player on entering a scene, and the menu places it as soon as its view
	/// starts, so the first player is made here; CREATE_PLAYER makes it again after a selection.
	/// </summary>
	public void OnInject()
	{
		Messenger.AddListener("CREATE_PLAYER", CreatePlayer);
		Messenger.AddListener<PlayerAnimation>("PLAYER_ANIMATION", PlayPlayerAnimation);
		Messenger.AddListener<PlayerAnimation, GameObject>("PLAY_CHARACTER_ANIMATION", PlayAnimation);
		Messenger.AddListener<GameObject>("CUTLASS_HAND", CutlassHand);
		Messenger.AddListener<GameObject>("CUTLASS_BODY", CutlassBody);
		Messenger.AddListener("ADD_GUN_PROJECTILE", AddGunProjectile);
		Messenger.AddListener<PlayerCutlassType>("UPDATE_PLAYER_CUTLASS", UpdatePlayerCutlass);
		Messenger.AddListener<PlayerProjectileType>("UPDATE_PLAYER_PROJECTILE", UpdatePlayerProjectile);
		Messenger.AddListener("SHOW_PISTOL", ShowPistol);
		Messenger.AddListener("HIDE_PISTOL", HidePistol);
		Messenger.AddListener("FIRST_AREA_CREATED", commandFactory.Build<AddPlayerInGameCommand>().Execute);
		Messenger.AddListener("MOVE_PLAYER", MovePlayer);
		Messenger.AddListener("MOVE_PLAYER_TO_NEXT_AREA_CENTER", MovePlayer);
		Messenger.AddListener("MOVE_PLAYER_TO_CENTER", MovePlayerToCenter);
		Messenger.AddListener<Vector3>("PLAYER_LOOK_AT", LookAt);
		Messenger.AddListener<Vector3>("PLAYER_LOOK_AT_PROJECTILE", LookAt);
		Messenger.AddListener<float>("PLAYER_LOOK_AT_CENTER", LookAtCenter);

		CreatePlayer();
	}

	/// <summary>
	/// The prefabs are loaded from the equipped items every time, so a new selection is picked up.
	/// The previous player goes with the cutlass, gun and projectile attached to it; the new one
	/// starts hidden and undressed, until a screen or the game places it and asks for its weapons.
	/// </summary>
	private void CreatePlayer()
	{
		playerModel.playerPrefab = Resources.Load(playerModel.playerCharacter.resource) as GameObject;
		playerModel.playerCutlassPrefab = Resources.Load(playerModel.playerCutlass.resource) as GameObject;
		playerModel.playerGunPrefab = Resources.Load(playerModel.playerGun.resource) as GameObject;
		playerModel.playerProjectilePrefab = Resources.Load(playerModel.playerProjectile.resource) as GameObject;

		if(playerModel.playerInGame != null)
		{
			Object.Destroy(playerModel.playerInGame);
		}
		playerModel.playerInGameCutlass = null;
		playerModel.playerInGameGun = null;
		playerModel.playerInGameProjectile = null;
		playerModel.playerInGameBomb = null;
		playerModel.playerInGameOneHit = null;

		playerModel.playerInGame = (GameObject)Object.Instantiate(playerModel.playerPrefab);
		playerModel.playerInGame.SetActive(false);

		PlayerCharacterObject characterObject = playerModel.playerInGame.GetComponent<PlayerCharacterObject>();
		playerModel.playerInGamePistol = characterObject.pistol;

		Messenger.Broadcast("PLAYER_CREATED");
	}

	private void PlayPlayerAnimation(PlayerAnimation playerAnimation)
	{
		PlayAnimation(playerAnimation, playerModel.playerInGame);
	}

	/// <summary>
	/// The poses the character holds loop; the others play once and are followed by the shooting
	/// pose, which the run keeps between them. NoAnimation plays nothing.
	/// </summary>
	private void PlayAnimation(PlayerAnimation playerAnimation, GameObject character)
	{
		switch(playerAnimation)
		{
			case PlayerAnimation.MenuIdle:
				LoopAnimation(character, MENU_IDLE);
				break;
			case PlayerAnimation.CharacterSelect:
				LoopAnimation(character, CHARACTER_SELECT);
				break;
			case PlayerAnimation.GameShoot:
				LoopAnimation(character, GAME_SHOOT);
				break;
			case PlayerAnimation.GameRun:
				LoopAnimation(character, GAME_RUN);
				break;
			case PlayerAnimation.GameStart:
				SingleAnimation(character, GAME_START);
				break;
			case PlayerAnimation.GameSlash:
				SingleAnimation(character, GAME_SLASH);
				break;
			case PlayerAnimation.GameMagic:
				SingleAnimation(character, GAME_MAGIC);
				break;
			case PlayerAnimation.FinishedRun:
				SingleAnimation(character, FINISHED_RUN);
				break;
		}
	}

	private void LoopAnimation(GameObject character, string animationName)
	{
		Animation animation = character.animation;

		AnimationState state = animation[animationName];
		state.wrapMode = WrapMode.Loop;
		state.enabled = true;
		animation.Play(animationName);
	}

	private void SingleAnimation(GameObject character, string animationName)
	{
		Animation animation = character.animation;

		AnimationState state = animation[animationName];
		state.wrapMode = WrapMode.Once;
		state.enabled = true;
		animation.Play(animationName);

		Coroutiner.StartCoroutine(ShootAnimation(character, state.length));
	}

	private IEnumerator ShootAnimation(GameObject character, float time)
	{
		yield return new WaitForSeconds(time);
		LoopAnimation(character, GAME_SHOOT);
	}

	private void CutlassHand(GameObject player)
	{
		AttachCutlass(player.GetComponent<PlayerCharacterObject>().cutlassHand);
	}

	private void CutlassBody(GameObject player)
	{
		AttachCutlass(player.GetComponent<PlayerCharacterObject>().cutlassBody);
	}

	/// <summary>
	/// The cutlass is made once for each player and afterwards only moves between the hand and the
	/// body.
	/// </summary>
	private void AttachCutlass(GameObject anchor)
	{
		if(playerModel.playerInGameCutlass == null)
		{
			playerModel.playerInGameCutlass = (GameObject)Object.Instantiate(playerModel.playerCutlassPrefab);
		}
		Attach(playerModel.playerInGameCutlass, anchor);
	}

	/// <summary>
	/// The gun goes into the pistol and the projectile into the pistol's cork, with the bomb, hidden,
	/// that thrown bombs start from. They are made once for each player; asking again only puts them
	/// back in place.
	/// </summary>
	private void AddGunProjectile()
	{
		PlayerCharacterObject characterObject = playerModel.playerInGame.GetComponent<PlayerCharacterObject>();

		if(playerModel.playerInGameGun == null)
		{
			playerModel.playerInGameGun = (GameObject)Object.Instantiate(playerModel.playerGunPrefab);
		}
		Attach(playerModel.playerInGameGun, characterObject.pistol);

		if(playerModel.playerInGameProjectile == null)
		{
			playerModel.playerInGameProjectile = (GameObject)Object.Instantiate(playerModel.playerProjectilePrefab);
		}
		Attach(playerModel.playerInGameProjectile, characterObject.pistolCork);

		if(playerModel.playerInGameBomb == null)
		{
			playerModel.playerInGameBomb = (GameObject)Object.Instantiate(Resources.Load(BOMB));
			playerModel.playerInGameBomb.SetActive(false);
		}
		Attach(playerModel.playerInGameBomb, characterObject.pistolCork);
	}

	/// <summary>
	/// The player's cutlass becomes one of that kind, where the cutlass was: the hammer while the
	/// bombs and shields power-up runs, the equipped one again after it, or one bought in the run.
	/// </summary>
	private void UpdatePlayerCutlass(PlayerCutlassType type)
	{
		GameObject anchor = playerModel.playerInGameCutlass.transform.parent.gameObject;
		Object.Destroy(playerModel.playerInGameCutlass);
		playerModel.playerInGameCutlass = null;
		playerModel.playerCutlassPrefab = Resources.Load(playerCutlassModel.GetPlayerCutlass(type).resource) as GameObject;
		AttachCutlass(anchor);
	}

	/// <summary>
	/// The pistol's cork shows the bomb or the one-hit ball while their power-ups run, and the
	/// equipped projectile otherwise.
	/// </summary>
	private void UpdatePlayerProjectile(PlayerProjectileType type)
	{
		if(playerModel.playerInGameOneHit == null)
		{
			playerModel.playerInGameOneHit = (GameObject)Object.Instantiate(Resources.Load(playerProjectileModel.GetPlayerProjectiles(PlayerProjectileType.OneHit).resource));
			Attach(playerModel.playerInGameOneHit, playerModel.playerInGameProjectile.transform.parent.gameObject);
		}
		playerModel.playerInGameOneHit.SetActive(type == PlayerProjectileType.OneHit);
		playerModel.playerInGameBomb.SetActive(type == PlayerProjectileType.Bomb);
		playerModel.playerInGameProjectile.SetActive(type != PlayerProjectileType.OneHit && type != PlayerProjectileType.Bomb);
	}

	/// <summary>
	/// The player runs on by one area while the camera follows, to its place in the next area,
	/// which the model's position keeps.
	/// </summary>
	private void MovePlayer()
	{
		playerModel.zpos += areaModel.moveArea;
		playerModel.position = new Vector3(playerModel.xpos, playerModel.ypos, playerModel.zpos);
		Move(playerModel.position);
	}

	private void MovePlayerToCenter()
	{
		Move(new Vector3(playerModel.xpos, playerModel.ypos, generateAreaModel.currentArea.position.z));
	}

	private void Move(Vector3 position)
	{
		PlayPlayerAnimation(PlayerAnimation.GameRun);
		TweenPosition move = TweenPosition.Begin(playerModel.playerInGame, MOVE_TIME, position);
		move.ignoreTimeScale = false;
		move.onFinished = tween => PlayPlayerAnimation(PlayerAnimation.GameShoot);
	}

	/// <summary>
	/// The player turns about its upright axis to face the point: a target or a projectile.
	/// </summary>
	private void LookAt(Vector3 point)
	{
		Transform player = playerModel.playerInGame.transform;
		player.rotation = Quaternion.LookRotation(new Vector3(point.x - player.position.x, 0f, point.z - player.position.z));
	}

	/// <summary>
	/// The player turns back over that time to face straight down the run, at the area's centre.
	/// </summary>
	private void LookAtCenter(float time)
	{
		TweenRotation.Begin(playerModel.playerInGame, time, Quaternion.identity).ignoreTimeScale = false;
	}

	/// <summary>
	/// The item sits at the anchor's origin with unit scale and no rotation.
	/// </summary>
	private void Attach(GameObject item, GameObject anchor)
	{
		item.transform.parent = anchor.transform;
		item.transform.localPosition = Vector3.zero;
		item.transform.localScale = Vector3.one;
		item.transform.localEulerAngles = Vector3.zero;
	}

	private void ShowPistol()
	{
		playerModel.playerInGamePistol.SetActive(true);
	}

	private void HidePistol()
	{
		playerModel.playerInGamePistol.SetActive(false);
	}
}
