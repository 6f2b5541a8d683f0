/// <summary>
/// Camera setups named after device screens, with explicit values 0, 1 and 2, so they do not depend
/// on declaration order.
/// </summary>
public enum CameraType {
	iPhone5 = 0,
	iPhone4 = 1,
	iPad = 2
}
