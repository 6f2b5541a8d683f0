/*
 * Shows a one-second free ruby pop-up when FREE_RUBY_POP_UP arrives with an amount. The amount is
 * stored and its property change raised before the pop-up is requested, so the view reads the new
 * count. The view must assign holder before the message arrives.
 */
using IoC;

public class FreeRubyConfirmScreenPresentation : AbstractPresentation,IInitialize {
	public readonly string countPropertyChanged = "countPropertyChanged";
	public UnityEngine.GameObject holder{private get;set;}
	public int countValue{get;private set; }
	
	public FreeRubyConfirmScreenPresentation() { }
	
	public void OnInject() { Messenger.AddListener<int>("FREE_RUBY_POP_UP",FreeRuby); }
	
	private void FreeRuby(int amount) {
		countValue = amount;
		PopUpScreen();
	}
	
	private void PopUpScreen() {
		UpdateProperty(countPropertyChanged);
		PopUpData _popUpData = new PopUpData();
		_popUpData.popUp = holder;
		_popUpData.length = 1f;
		_popUpData.audioType = AudioType.MissionSetComplete;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP",_popUpData);
	}
}
