/*
 * Holds the account ID and password in permanent data and builds a cached credentials object from
 * them on demand.
 */
using UnityEngine;
using Backend.Shared.Model;

public class UserAccountModel 
{
	/// <summary>
	/// Static, so the flag is shared by every instance for the life of the process.
	/// </summary>
	private static bool _sentDataAtStartUp = false;
	private UserIdPasswordDTO _userIdPasswordDTO;
	
	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	public bool sentDataAtStartUp
	{
		get
		{
			return _sentDataAtStartUp;
		}
		set
		{
			_sentDataAtStartUp = value;
		}
	}
	
	public int id
	{
		get
		{
			return permanentDataService.userAccountId;
		}
		set
		{
			permanentDataService.userAccountId = value;
		}
	}
	
	public string password
	{
		get
		{
			return permanentDataService.userAccountPassword;
		}
		set
		{
			permanentDataService.userAccountPassword = value;
		}
	}
	
	public UserIdPasswordDTO userIdPasswordDTO
	{
		get
		{
			// Built only once an ID other than 0 and a non-empty password both exist; until then
			// each read returns null and tries again. Later changes to id or password do not
			// refresh a cached object.
			if( _userIdPasswordDTO == null && !string.IsNullOrEmpty(password) && id != 0 )
			{
				_userIdPasswordDTO = new UserIdPasswordDTO(id, password);
			}
			return _userIdPasswordDTO;
		}
		set
		{
			// The value must not be null, since its id and password are read and saved at once.
			_userIdPasswordDTO = value;
			id = _userIdPasswordDTO.id;
			password = _userIdPasswordDTO.password;
		}
	}
}
