/// <summary>
/// A key-value store for ints, strings and floats, each getter having a form that takes a default
/// value. Save, Quit and ResetPrivateKey are declared alongside them.
/// </summary>
public interface IStoreDataService {
	int GetInt (string key);
	int GetInt (string key, int defaultValue);
	
	void SetInt (string key, int value);
	
	string GetString (string key);
	string GetString (string key, string defaultValue);
	
	void SetString (string key, string value);
	
	float GetFloat (string key);
	float GetFloat (string key, float defaultValue);
	
	void SetFloat (string key, float value);
	
	
	void Save ();
	void Quit ();
	void ResetPrivateKey ();
}
