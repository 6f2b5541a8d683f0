using IoC;
using UnityEngine;

/// <summary>
/// Changes scene: keeps the scene and the window it opens on, tells the old scene's listeners, then
/// loads the level named after the scene.
/// </summary>
public class SceneFactory
{
	[Inject]
	public SceneModel sceneModel { private get; set; }

	public void ChangeScene(GameScenes scene, SceneWindow window)
	{
		sceneModel.currentScene = scene;
		sceneModel.sceneWindow = window;
		Messenger.Broadcast(Messages.SCENE_CHANGE);
		Application.LoadLevel(scene.ToString());
	}
}
