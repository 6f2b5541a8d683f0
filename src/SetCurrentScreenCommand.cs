/*
 * Activates the given screen and broadcasts CHANGE_SCREEN; a null screen is ignored and no
 * broadcast is sent. Any screen other than those listed from the screen model also gets a short
 * grow-in animation.
 */
using UnityEngine;
using Command;
using IoC;

public class SetCurrentScreenCommand : ICommand
{
    [Inject]
    public ScreenModel screenModel { private get; set; }


    /// <summary>
    /// A public field rather than a property; ScreenController sets it before each Execute.
    /// </summary>
    public GameObject screen;

    #region Implement ICommand
    public void Execute()
    {
        if (screen != null)
        {
            screen.SetActive(true);

            if (screen != screenModel.titleScreen 
                && screen != screenModel.menuScreen
                && screen != screenModel.gameScreen
                && screen != screenModel.upgradesScreen
                && screen != screenModel.getCoinsScreen
                && screen != screenModel.getFreeCoinsScreen
                && screen != screenModel.characterSelectScreen
                && screen != screenModel.cutlassSelectScreen
                && screen != screenModel.gunSelectScreen
                && screen != screenModel.projectileSelectScreen
                && screen != screenModel.mysteryBoxScreen
                && screen != screenModel.weeklyChallengeScreen
                && screen != screenModel.settingsScreen
                && screen != screenModel.languageScreen
                && screen != screenModel.aboutUsScreen
                && screen != screenModel.treasureScreen
                && screen != screenModel.dailyChallengeScreen
                && screen != screenModel.weeklyScoreBoardScreen
                && screen != screenModel.gameOverScreen)
            {
                // Starts at 90% size in x and y and tweens to full size over 0.1 seconds. The
                // listed screens keep whatever scale they already have.
                screen.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
                TweenScale.Begin(screen, 0.1f, Vector3.one);
            }
            Messenger.Broadcast(MessageName.CHANGE_SCREEN);
        }
    }
    #endregion
}
