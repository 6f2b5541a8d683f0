/*
 * One second after a game over, this may show follow-ups based on the count of sessions since the
 * update. On the first session, it shows a disable-ads alert with a single OK button if adverts
 * are displayed. On the third, it broadcasts the double coins screen if double coins is not
 * active.
 */
using System.Collections;
using UnityEngine;

public class GameOverPopUpCommand : Command.ICommand
{
    public GameOverPopUpCommand() { }

    [IoC.Inject] public GameStateModel gameStateModel { private get; set; }
    [IoC.Inject] public CoinsModel coinsModel { private get; set; }
    [IoC.Inject] public Models.Adverts.AdvertModel advertModel { private get; set; }
    [IoC.Inject] public IShowAlert showAlert { private get; set; }

    public void Execute()
    {
        Coroutiner.StartCoroutine(ShowAlert());
    }

    IEnumerator ShowAlert()
    {
        yield return new WaitForSeconds(1f);

        // The two checks are separate, but they need different session counts, so at most one
        // fires per game over.
        if (gameStateModel.gameSessionsSinceUpdate == 1 && advertModel.displayAdverts)
        {
            string title = Localization.instance.Get("disableAdsTitle");
            string body = Localization.instance.Get("disableAdsBody");
            string[] buttonStrings = new string[] {Localization.instance.Get("ok")};

            showAlert.Alert(title, body, buttonStrings, null);
        }

        if (gameStateModel.gameSessionsSinceUpdate == 3 && !coinsModel.doubleCoins)
        {
            Messenger.Broadcast(Messages.GameOverCommands.DOUBLE_COINS_SCREEN);
        }
    }
}
