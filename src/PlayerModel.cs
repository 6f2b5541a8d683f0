/*
 * Holds the player's scene objects and layout values and exposes the current character, cutlass,
 * projectile and gun selections. Each selection comes as a pair, a normal one and a NoTrial one,
 * each cached in its own field and persisted as an enum name string in its own permanent data
 * entry. A getter fills an empty saved value with a default item from the matching registry, then
 * resolves the cached item by parsing the saved name on first use. Setters update the cache and
 * the saved name together. The registries must be filled before a selection is first read.
 */
using System;
using IoC;
using UnityEngine;

public class PlayerModel
{
	public GameObject playerPrefab;

	public GameObject playerCutlassPrefab;

	public GameObject playerProjectilePrefab;

	public GameObject playerGunPrefab;

	public GameObject playerInGame;

	public GameObject playerInGameHammer;

	public GameObject playerInGameCutlass;

	public GameObject playerInGamePistol;

	public GameObject playerInGameProjectile;

	public GameObject playerInGameOneHit;

	public GameObject playerInGameBomb;

	public GameObject playerInGameGun;

	private Transform _playerTransform;

	/// <summary>
	/// Cached selections are null until a getter or setter fills them; after that, getters stop
	/// re-reading permanent data unless its saved value becomes empty.
	/// </summary>
	private PlayerCharacter _playerCharacter;

	private PlayerCharacter _playerCharacterNoTrial;

	private PlayerCutlass _playerCutlass;

	private PlayerCutlass _playerCutlassNoTrial;

	private PlayerProjectile _playerProjectile;

	private PlayerProjectile _playerProjectileNoTrial;

	private PlayerGun _playerGun;

	private PlayerGun _playerGunNoTrial;

	public float xpos;

	public float ypos;

	/// <summary>
	/// zpos and the z of position start at the same value but are separate fields; changing one
	/// does not move the other.
	/// </summary>
	public float zpos = -4.25f;

	public Vector3 position = new Vector3(0f, 0f, -4.25f);

	public float introZpos = -1f;

	public float playerYRotate = 180f;

	public float characterSelectRotateX = 270f;

	[Inject]
	public IPermanentDataService permanentDataService
	{
		private get;
		set;
	}

	[Inject]
	public PlayerCharactersModel playerCharactersModel
	{
		private get;
		set;
	}

	[Inject]
	public PlayerCutlassModel playerCutlassModel
	{
		private get;
		set;
	}

	[Inject]
	public PlayerProjectileModel playerProjectileModel
	{
		private get;
		set;
	}

	[Inject]
	public PlayerGunModel playerGunModel
	{
		private get;
		set;
	}

	/// <summary>
	/// Caches the transform of playerInGame on first read, so playerInGame must be assigned before
	/// then; replacing playerInGame afterwards still returns the old transform.
	/// </summary>
	public Transform playerTransform
	{
		get
		{
			return _playerTransform ?? (_playerTransform = playerInGame.transform);
		}
	}

	public PlayerCharacter playerCharacter
	{
		get
		{
			// An empty saved value means no selection yet: the erric character becomes the default
			// and its name is saved, which requires erric to be registered in the character
			// registry.
			if (string.IsNullOrEmpty(permanentDataService.playerCharacter))
			{
				_playerCharacter = playerCharactersModel.GetPlayerCharacter(PlayerCharacterType.erric);
				permanentDataService.playerCharacter = _playerCharacter.type.ToString();
			}
			// On first use after loading, the saved name is parsed case-insensitively; Enum.Parse
			// throws ArgumentException for a name that is not a PlayerCharacterType member, and an
			// unregistered type leaves the result null.
			if (_playerCharacter == null)
			{
				PlayerCharacterType playerCharacterType = (PlayerCharacterType)Enum.Parse(typeof(PlayerCharacterType), permanentDataService.playerCharacter, true);
				_playerCharacter = playerCharactersModel.GetPlayerCharacter(playerCharacterType);
			}
			return _playerCharacter;
		}
		// Caches the value and saves its type name; a null value throws when its type is read.
		// Keep both steps together so the cache and the saved data agree.
		set
		{
			_playerCharacter = value;
			permanentDataService.playerCharacter = _playerCharacter.type.ToString();
		}
	}

	/// <summary>
	/// Independent of playerCharacter, with its own cache and saved entry but the same erric
	/// default and parse-on-first-read rules.
	/// </summary>
	public PlayerCharacter playerCharacterNoTrial
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerCharacterNoTrial))
			{
				_playerCharacterNoTrial = playerCharactersModel.GetPlayerCharacter(PlayerCharacterType.erric);
				permanentDataService.playerCharacterNoTrial = _playerCharacterNoTrial.type.ToString();
			}
			if (_playerCharacterNoTrial == null)
			{
				PlayerCharacterType playerCharacterType = (PlayerCharacterType)Enum.Parse(typeof(PlayerCharacterType), permanentDataService.playerCharacterNoTrial, true);
				_playerCharacterNoTrial = playerCharactersModel.GetPlayerCharacter(playerCharacterType);
			}
			return _playerCharacterNoTrial;
		}
		set
		{
			_playerCharacterNoTrial = value;
			permanentDataService.playerCharacterNoTrial = _playerCharacterNoTrial.type.ToString();
		}
	}

	/// <summary>
	/// Same pattern for the cutlass, defaulting to Wooden from the cutlass registry.
	/// </summary>
	public PlayerCutlass playerCutlass
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerCutlass))
			{
				_playerCutlass = playerCutlassModel.GetPlayerCutlass(PlayerCutlassType.Wooden);
				permanentDataService.playerCutlass = _playerCutlass.type.ToString();
			}
			if (_playerCutlass == null)
			{
				PlayerCutlassType playerCutlassType = (PlayerCutlassType)Enum.Parse(typeof(PlayerCutlassType), permanentDataService.playerCutlass, true);
				_playerCutlass = playerCutlassModel.GetPlayerCutlass(playerCutlassType);
			}
			return _playerCutlass;
		}
		set
		{
			_playerCutlass = value;
			permanentDataService.playerCutlass = _playerCutlass.type.ToString();
		}
	}

	/// <summary>
	/// NoTrial cutlass selection, also defaulting to Wooden, kept apart from playerCutlass.
	/// </summary>
	public PlayerCutlass playerCutlassNoTrial
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerCutlassNoTrial))
			{
				_playerCutlassNoTrial = playerCutlassModel.GetPlayerCutlass(PlayerCutlassType.Wooden);
				permanentDataService.playerCutlassNoTrial = _playerCutlassNoTrial.type.ToString();
			}
			if (_playerCutlassNoTrial == null)
			{
				PlayerCutlassType playerCutlassType = (PlayerCutlassType)Enum.Parse(typeof(PlayerCutlassType), permanentDataService.playerCutlassNoTrial, true);
				_playerCutlassNoTrial = playerCutlassModel.GetPlayerCutlass(playerCutlassType);
			}
			return _playerCutlassNoTrial;
		}
		set
		{
			_playerCutlassNoTrial = value;
			permanentDataService.playerCutlassNoTrial = _playerCutlassNoTrial.type.ToString();
		}
	}

	/// <summary>
	/// Projectile selection defaulting to Cork, resolved through GetPlayerProjectiles on the
	/// projectile registry.
	/// </summary>
	public PlayerProjectile playerProjectile
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerProjectile))
			{
				_playerProjectile = playerProjectileModel.GetPlayerProjectiles(PlayerProjectileType.Cork);
				permanentDataService.playerProjectile = _playerProjectile.type.ToString();
			}
			if (_playerProjectile == null)
			{
				PlayerProjectileType playerProjectileType = (PlayerProjectileType)Enum.Parse(typeof(PlayerProjectileType), permanentDataService.playerProjectile, true);
				_playerProjectile = playerProjectileModel.GetPlayerProjectiles(playerProjectileType);
			}
			return _playerProjectile;
		}
		set
		{
			_playerProjectile = value;
			permanentDataService.playerProjectile = _playerProjectile.type.ToString();
		}
	}

	/// <summary>
	/// NoTrial projectile selection with the same Cork default and its own saved entry.
	/// </summary>
	public PlayerProjectile playerProjectileNoTrial
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerProjectileNoTrial))
			{
				_playerProjectileNoTrial = playerProjectileModel.GetPlayerProjectiles(PlayerProjectileType.Cork);
				permanentDataService.playerProjectileNoTrial = _playerProjectileNoTrial.type.ToString();
			}
			if (_playerProjectileNoTrial == null)
			{
				PlayerProjectileType playerProjectileType = (PlayerProjectileType)Enum.Parse(typeof(PlayerProjectileType), permanentDataService.playerProjectileNoTrial, true);
				_playerProjectileNoTrial = playerProjectileModel.GetPlayerProjectiles(playerProjectileType);
			}
			return _playerProjectileNoTrial;
		}
		set
		{
			_playerProjectileNoTrial = value;
			permanentDataService.playerProjectileNoTrial = _playerProjectileNoTrial.type.ToString();
		}
	}

	/// <summary>
	/// Gun selection defaulting to Pistol; setting it saves the type name through permanent data.
	/// </summary>
	public PlayerGun playerGun
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerGun))
			{
				_playerGun = playerGunModel.GetPlayerGun(PlayerGunType.Pistol);
				permanentDataService.playerGun = _playerGun.type.ToString();
			}
			if (_playerGun == null)
			{
				PlayerGunType playerGunType = (PlayerGunType)Enum.Parse(typeof(PlayerGunType), permanentDataService.playerGun, true);
				_playerGun = playerGunModel.GetPlayerGun(playerGunType);
			}
			return _playerGun;
		}
		set
		{
			_playerGun = value;
			permanentDataService.playerGun = _playerGun.type.ToString();
		}
	}

	/// <summary>
	/// NoTrial gun selection, also defaulting to Pistol, independent of playerGun.
	/// </summary>
	public PlayerGun playerGunNoTrial
	{
		get
		{
			if (string.IsNullOrEmpty(permanentDataService.playerGunNoTrial))
			{
				_playerGunNoTrial = playerGunModel.GetPlayerGun(PlayerGunType.Pistol);
				permanentDataService.playerGunNoTrial = _playerGunNoTrial.type.ToString();
			}
			if (_playerGunNoTrial == null)
			{
				PlayerGunType playerGunType = (PlayerGunType)Enum.Parse(typeof(PlayerGunType), permanentDataService.playerGunNoTrial, true);
				_playerGunNoTrial = playerGunModel.GetPlayerGun(playerGunType);
			}
			return _playerGunNoTrial;
		}
		set
		{
			_playerGunNoTrial = value;
			permanentDataService.playerGunNoTrial = _playerGunNoTrial.type.ToString();
		}
	}
}
