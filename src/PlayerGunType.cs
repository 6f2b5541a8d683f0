/// <summary>
/// Gun types; Pistol is 0, so it is the default.
/// </summary>
public enum PlayerGunType {
	Pistol,
	Hairdryer,
	VideoCamera,
	Banana,
	WaterPistol,
	RayGun
}
