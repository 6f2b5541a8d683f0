using System;
using UnityEngine;
using View.LoadingScreen;

namespace Host
{
	/// <summary>
	/// Builds each scene's root objects in code, one method a scene: the scene context, the UI
	/// camera and the screens with their views. No layout, no art.
	/// </summary>
	public static class Scenes
	{
		public const string FIRST = "Splash";

		public static Action Builder(string level)
		{
			switch (level)
			{
				case FIRST:
					return Splash;
				default:
					return null;
			}
		}

		private static GameObject Add(string name, Transform parent = null)
		{
			return Engine.Placeholder(name, parent);
		}

		private static void UiCamera()
		{
			Add("UICamera").AddComponent<UICamera>();
		}

		/// <summary>The studio splash: its context builds TeldeTixLoadingMain.</summary>
		private static void Splash()
		{
			Add("SceneContext").AddComponent<TeldeTixSceneContext>();
			UiCamera();
			Add("TeldetixLoadingScreen").AddComponent<TeldetixLoadingScreenView>();
		}
	}
}
