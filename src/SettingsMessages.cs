/// <summary>
/// Names the single string message for changing the game's language.
/// </summary>
public class SettingsMessages
{
    public const string CHANGE_LANGUAGE = "CHANGE_LANGUAGE";
}
