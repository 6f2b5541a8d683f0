using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Plays Unity's part: loads the scenes the game asks for, runs frames at a fixed step and
	/// passes on the player's input:
	/// tap NAME, swipe NAME..., back, answer BUTTON, wait SECONDS, show, pause, resume, quit.
	/// </summary>
	public static class GameHost
	{
		private static bool paused;

		/// <summary>Starts the game from its first scene, the studio splash.</summary>
		public static void Start()
		{
			paused = false;
			Engine.Reset();
			Engine.levelBuilder = Scenes.Builder;
			Engine.LoadLevel(Scenes.FIRST);
			Engine.Frame();
			Engine.Frame();
		}

		/// <summary>Carries out one command; false once the game has quit.</summary>
		public static bool Execute(string line)
		{
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			string argument = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0])
			{
				case "tap":
					Tap(argument);
					break;
				case "swipe":
					Swipe(argument.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
					break;
				case "back":
					Input.PressKey(KeyCode.Escape);
					Frames(1);
					break;
				case "answer":
					if (Engine.openAlert == null)
					{
						Engine.output("no alert is open");
						break;
					}
					if (Array.IndexOf(Engine.openAlertButtons, argument) < 0)
					{
						Engine.output("the alert's buttons are " + string.Join(" | ", Engine.openAlertButtons));
						break;
					}
					Action<string> answer = Engine.openAlert;
					Engine.openAlert = null;
					answer(argument);
					Frames(1);
					break;
				case "wait":
					float seconds;
					if (!float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
					{
						Engine.output("wait takes seconds, e.g. wait 3");
						break;
					}
					if (!paused) Engine.Run(seconds);
					break;
				case "show":
					Engine.output(Show());
					break;
				case "pause":
					paused = true;
					Engine.Pause(true);
					break;
				case "resume":
					paused = false;
					Engine.Pause(false);
					Frames(1);
					break;
				case "quit":
					Application.Quit();
					Engine.Frame();
					break;
				default:
					Engine.output("commands: tap NAME, swipe NAME..., back, answer BUTTON, wait SECONDS, show, pause, resume, quit");
					break;
			}
			return !Engine.quitRequested;
		}

		private static void Frames(int count)
		{
			for (int i = 0; i < count && !paused && !Engine.quitRequested; i++)
			{
				Engine.Frame();
			}
		}

		/// <summary>A UI click on the active object of that name, or, for an object of the game's
		/// world, a touch at its position (its collider's centre, if it has one).</summary>
		private static void Tap(string name)
		{
			GameObject target = Engine.Find(name);
			if (target == null)
			{
				Engine.output("nothing named " + name + " is active");
				return;
			}
			if (Camera.main != null && !Engine.Components(target.transform.root.gameObject).OfType<UIRoot>().Any())
			{
				target = OnScreen(name);
				if (target == null)
				{
					Engine.output(name + " is not on screen");
					return;
				}
				Input.Tap(ScreenPosition(target));
				Frames(1);
				return;
			}
			UICamera.currentTouch = new UICamera.MouseOrTouch { current = target };
			UICamera.Notify(target, "OnClick", null);
			Frames(1);
		}

		/// <summary>Where a touch on an object of the game's world lands: its collider's centre, if
		/// it has one, else its position; z is its depth from the main camera.</summary>
		private static Vector3 ScreenPosition(GameObject target)
		{
			BoxCollider box = Engine.Components(target).OfType<BoxCollider>().FirstOrDefault();
			Vector3 position = target.transform.position + (box == null ? Vector3.zero : box.center);
			return Camera.main.WorldToScreenPoint(position);
		}

		/// <summary>The first active object of the game's world of that name that the main camera
		/// shows, or null.</summary>
		private static GameObject OnScreen(string name)
		{
			return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy
				&& Math.Abs(ScreenPosition(go).z) <= Camera.viewDepth);
		}

		/// <summary>In the game scene, one touch that moves over the active objects of those names,
		/// a frame on each, and ends on the last.</summary>
		private static void Swipe(string[] names)
		{
			if (names.Length == 0 || names.Any(name => Engine.Find(name) == null) || Camera.main == null)
			{
				Engine.output("swipe takes the names of active objects of the run, e.g. swipe EnemyStatic Barrel");
				return;
			}
			GameObject[] targets = names.Select(OnScreen).ToArray();
			if (targets.Contains(null))
			{
				Engine.output(names[Array.IndexOf(targets, null)] + " is not on screen");
				return;
			}
			for (int i = 0; i < targets.Length; i++)
			{
				Input.Tap(ScreenPosition(targets[i]), i < targets.Length - 1 ? TouchPhase.Moved : TouchPhase.Ended);
				Frames(1);
			}
		}

		/// <summary>The renderer's stand-in: the active objects of the scene as a tree, with the
		/// text of their labels, the names of their sprites and the width of a plain sprite, such as
		/// a bar.</summary>
		public static string Show()
		{
			StringBuilder text = new StringBuilder();
			foreach (GameObject root in Engine.objects.Where(go => go.transform.parent == null))
			{
				Show(root, 0, text);
			}
			return text.ToString().TrimEnd();
		}

		private static void Show(GameObject go, int depth, StringBuilder text)
		{
			if (!go.activeInHierarchy || (go.hideFlags & HideFlags.HideInHierarchy) != 0) return;
			text.Append(' ', depth * 2).Append(go.name);
			foreach (Component c in Engine.Components(go))
			{
				UILabel label = c as UILabel;
				if (label != null && !string.IsNullOrEmpty(label.text)) text.Append(": \"").Append(label.text).Append('"');
				UISprite sprite = c as UISprite;
				if (sprite != null) text.Append(string.IsNullOrEmpty(sprite.spriteName)
					? " (width " + go.transform.localScale.x.ToString("0.#", CultureInfo.InvariantCulture) + ")"
					: " [" + sprite.spriteName + "]");
			}
			text.AppendLine();
			for (int i = 0; i < go.transform.childCount; i++)
			{
				Show(go.transform.GetChild(i).gameObject, depth + 1, text);
			}
		}
	}
}
