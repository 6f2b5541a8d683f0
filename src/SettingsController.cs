/*
 * Stores the language from each CHANGE_LANGUAGE message in the settings model; it broadcasts
 * nothing and applies nothing else itself.
 */
using Command;
using IoC;
using UnityEngine;


public class SettingsController : IInitialize
{
    [Inject]
    public SettingsModel model { private get; set; }

    #region Initialize

    public void OnInject()
    {
        Messenger.AddListener<LanguageType>(MessageName.CHANGE_LANGUAGE, ChangeLanguage);
    }

    #endregion

    #region Private Methods

    private void ChangeLanguage(LanguageType language)
    {
        model.language = language;
    }

    #endregion
}
