/// <summary>
/// Names the string messages that run the tutorial: step completion, popup text, finger pointer
/// taps and swipes, and the banana and lava steps.
/// </summary>
public class TutorialMessages
{
	public const string TUTORIAL_STEP_COMPLETE = "TUTORIAL_STEP_COMPLETE";
	public const string DISPLAY_POPUP_TEXT = "DISPLAY_POPUP_TEXT";
	public const string HIDE_POPUP_TEXT = "HIDE_POPUP_TEXT";
	public const string PLAY_TUTORIAL = "PLAY_TUTORIAL";
	public const string FINGER_POINTER_TAP = "FINGER_POINTER_TAP";
	public const string FINGER_POINTER_SWIPE = "FINGER_POINTER_SWIPE";
	public const string HIDE_FINGER_POINTER = "HIDE_FINGER_POINTER";
	public const string TUTORIAL_COMPLETED = "TUTORIAL_COMPLETED";
	public const string TUTORIAL_STEP_NINE_BANANA = "TUTORIAL_STEP_NINE_BANANA";
	public const string TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER = "TUTORIAL_STEP_NINE_BANANA_HIT_PLAYER";
	/// <summary>
	/// Its string is TUTORIAL_STEP_TEN_LAVA_BOMB, which differs from the constant's name.
	/// </summary>
	public const string TUTORIAL_STEP_LAVA_TOUCH = "TUTORIAL_STEP_TEN_LAVA_BOMB";
}
