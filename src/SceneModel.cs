/*
 * Stores the current scene and scene window in static fields, so every instance sees the same
 * values.
 */
using UnityEngine;

public class SceneModel 
{
	private static GameScenes _currentScene;
	private static SceneWindow _sceneWindow;
	
	public SceneModel(){}
	
	public GameScenes currentScene 
	{
		get
		{
			return _currentScene;
		}
		set
		{
			_currentScene = value;
		}
	}
	
	public SceneWindow sceneWindow 
	{
		get
		{
			return _sceneWindow;
		}
		set
		{
			_sceneWindow = value;
		}
	}
}
