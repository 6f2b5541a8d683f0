/// <summary>
/// Build environments the program can be set to; Debug is 0, so it is the default.
/// </summary>
public enum EnvionmentBuild {
	Debug,
	Stage,
	Live,
	Tencent
}
