/*
 * Toggles the in-game screen. It becomes current when an intro area is generated, a countdown
 * starts, a boss zoom ends or play resumes. It is deactivated on pause, on game end and when a
 * boss zoom begins.
 */
using IoC;
using UnityEngine;

public class GameScreenPresentation : IInitialize{

	[Inject]
	public ScreenModel model{ private get; set;}
	
	public GameScreenPresentation(){}

	public void OnInject(){
		Messenger.AddListener ("GAMESCREEN_PAUSE", HideGameScreen);
		Messenger.AddListener ("END_GAME", HideGameScreen);
		Messenger.AddListener ("GENERATE_INTRO_AREA", DisplayScreen);
		Messenger.AddListener ("START_COUNTDOWN", DisplayScreen);
		Messenger.AddListener ("BOSS_ZOOM_CAMERA", HideGameScreen);
		Messenger.AddListener ("BOSS_ZOOM_CAMERA_END", DisplayScreen);
		Messenger.AddListener ("PAUSESCREEN_RESUME", ResumeGame);
	}

	void DisplayScreen(){
		model.SetCurrentScreenActive (model.gameScreen);
	}

	void HideGameScreen(){
		model.gameScreen.SetActive (false);
	}

	/// <summary>
	/// Has the same effect as DisplayScreen, bound separately to PAUSESCREEN_RESUME.
	/// </summary>
	void ResumeGame(){
		model.SetCurrentScreenActive (model.gameScreen);
	}
}
