/// <summary>
/// The supported languages; undefined is 0, so an unset value reads as undefined.
/// </summary>
public enum LanguageType
{
	undefined,
	english,
	italian,
	french,
	spanish,
	german,
	japanese,
	korean,
	russian,
	brazilianPortuguese,
	mandarin,
	tencentChinese
}
