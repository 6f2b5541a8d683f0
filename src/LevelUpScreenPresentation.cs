/*
 * Shows a 3.5-second level-up pop-up when a mission set is completed. LEVEL_UP_SCREEN carries the
 * completion data. Its position, reward and reward value are copied into read-only properties and
 * announced by a property change before the pop-up is requested. When the pop-up closes, its
 * callback broadcasts CHECK_LEVEL_UP_REWARD.
 */
using IoC;

public class LevelUpScreenPresentation : AbstractPresentation,IInitialize {
	public readonly string levelUpPropertyChanged = "levelUpPropertyChanged";
	public UnityEngine.GameObject viewGameObject{private get;set;}
	public int missionSetPosition {get;private set;}
	public int rewardValue {get;private set;}
	public MissionReward reward {get;private set; }
	
	public LevelUpScreenPresentation() { }
	
	public void OnInject(){ PresentationEvents(); }
	
	private void PresentationEvents(){ Messenger.AddListener<MissionSetComplete>("LEVEL_UP_SCREEN",PopUpScreen); }
	
	private void PopUpScreen(MissionSetComplete missionSetComplete) {
		GetUpdatedValues(missionSetComplete);
		PopUpData _popUpData = new PopUpData();
		// The view must assign viewGameObject before LEVEL_UP_SCREEN arrives.
		_popUpData.popUp = viewGameObject;
		_popUpData.length = 3.5f;
		_popUpData.audioType = AudioType.MissionSetComplete;
		_popUpData.callback = ClosePopUp;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP",_popUpData);
	}
	private void GetUpdatedValues(MissionSetComplete missionSetComplete) {
		missionSetPosition = missionSetComplete.missionSetPosition;
		reward = missionSetComplete.reward;
		rewardValue = missionSetComplete.rewardValue;
		UpdateProperty(levelUpPropertyChanged);
	}
	
	private void ClosePopUp() { Messenger.Broadcast("CHECK_LEVEL_UP_REWARD"); }
}
