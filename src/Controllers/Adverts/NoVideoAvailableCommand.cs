/*
 * Shows an alert with localized title and body texts and a single localized OK button, looked up
 * by key each time Execute runs.
 */
using Command;
using IoC;

namespace Controllers.Adverts
{
    public class NoVideoAvailableCommand : ICommand
    {
        [Inject]
        public IShowAlert showAlert { private get; set; }

        public void Execute()
        {
            string[] buttons = new string[]
			{
				Localization.instance.Get("ok")
			};

            string title = Localization.instance.Get("getFreeCoinsWatchVideo");
            string subtitle = Localization.instance.Get("purchaseFailBody");

            showAlert.Alert(title, subtitle, buttons, null);
        }
    }
}
