/*
 * Maps each scene-change message to a SceneFactory call with a target scene and window. Along the
 * way it also touches the SESSION_LENGTH_WITHOUT_DIEING analytics event. Entering the game ends
 * that event and logs it again as a timed event. Going to the menu, menu loading or the power-up
 * window ends it. Title, intro and game loading leave it alone.
 */
using Command;
using IoC;
using UnityEngine;


public class SceneController : IInitialize
{
    [Inject]
    public SceneFactory sceneFactory { private get; set; }
    [Inject]
    public SceneModel sceneModel { private get; set; }
    [Inject]
    public TutorialModel tutorialModel { private get; set; }
    [Inject]
    public IAnalytics analytics { private get; set; }


    public void OnInject()
    {
        Messenger.AddListener(MessageName.GO_TO_GAME_SCENE, GoToGameScene);
        Messenger.AddListener(MessageName.GO_TO_GAME_LOADING_SCENE, GoToGameLoadingScene);
        Messenger.AddListener(MessageName.GO_TO_MENU_SCENE, GoToMenuScene);
        Messenger.AddListener(MessageName.GO_TO_MENU_LOADING_SCENE, GoToMenuLoadingScene);
        Messenger.AddListener(MessageName.GO_TO_MENU_SCENE_POWER_UP_WINDOW, GoToMenuScenePowerUpWindow);
        Messenger.AddListener(MessageName.GO_TO_TITLE_SCENE, GoToTitleScene);
        Messenger.AddListener(MessageName.GO_TO_INTRO_SCENE, GoToIntroScene);
        Messenger.AddListener(MessageName.LEAVE_TITLE_SCENE, LeaveTitleScene);
    }

    private void GoToGameScene()
    {
        sceneFactory.ChangeScene(GameScenes.Game, SceneWindow.Default);
        // EndTimedEvent runs before the event is logged again, each time the game scene is
        // entered.
        analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
        analytics.LogTimedEventWihParams("SESSION_LENGTH_WITHOUT_DIEING");
    }

    private void GoToGameLoadingScene()
    {
        sceneFactory.ChangeScene(GameScenes.GameLoading, SceneWindow.Default);
    }

    private void GoToMenuScene()
    {
        sceneFactory.ChangeScene(GameScenes.MainMenu, SceneWindow.Default);
        analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
    }

    private void GoToMenuLoadingScene()
    {
        sceneFactory.ChangeScene(GameScenes.MainMenuLoading, SceneWindow.Default);
        analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
    }

    private void GoToMenuScenePowerUpWindow()
    {
        // Loads the same main menu scene as GoToMenuScene, but opened on the power-ups window.
        sceneFactory.ChangeScene(GameScenes.MainMenu, SceneWindow.PowerUps);
        analytics.EndTimedEvent("SESSION_LENGTH_WITHOUT_DIEING");
    }

    private void GoToTitleScene()
    {
        sceneFactory.ChangeScene(GameScenes.Title, SceneWindow.Default);
    }

    private void GoToIntroScene()
    {
        sceneFactory.ChangeScene(GameScenes.Intro, SceneWindow.Default);
    }

    /// <summary>
    /// Picks the next scene from the tutorial flag that PlayTutorialCommand sets: the intro when it
    /// is set, otherwise the main menu, which also ends the session event.
    /// </summary>
    private void LeaveTitleScene()
    {
        if (tutorialModel.playTutorial)
        {
            GoToIntroScene();
        }
        else
        {
            GoToMenuScene();
        }
    }
}
