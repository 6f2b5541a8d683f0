/// <summary>
/// This is the only swipe event name, and its short value "SWIPE" must stay unique across all
/// message classes.
/// </summary>
public class SwipeMessage
{
    //Message from Swipme manager
    public const string SWIPE = "SWIPE";
}
