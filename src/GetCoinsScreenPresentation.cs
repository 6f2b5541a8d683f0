/*
 * Shows the coin purchase screen on GET_COINS_SCREEN and logs the visit. It hides the screen on
 * encyclopedia, free coins or menu requests. Unlike the other presentations, it drives the screen
 * object directly through the screen model.
 */
using IoC;

public class GetCoinsScreenPresentation : IInitialize{
	[Inject]
	public ScreenModel model {private get;set;}
	[Inject]
	public IAnalytics analytics{private get;set;}
	
	public GetCoinsScreenPresentation() {}
	
	public void OnInject() {
		Messenger.AddListener("GET_COINS_SCREEN", DisplayCurrencyScreen);
		Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideCurrencyScreen);
		Messenger.AddListener("GET_FREE_COINS_SCREEN", HideCurrencyScreen);
		Messenger.AddListener("MENU_SCREEN", HideCurrencyScreen);
	}
	
	private void DisplayCurrencyScreen(){
		analytics.LogEvent("GET_COINS_SCREEN");
		model.SetCurrentScreenActive(model.getCoinsScreen);
	}
	
	private void HideCurrencyScreen() { model.getCoinsScreen.SetActive(false); }
}
