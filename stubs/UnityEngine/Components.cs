// Stand-in for the Unity engine's built-in components. Art, sound and rendering are missing, so
// these keep their settings and state only: an audio source tells the host what plays, an
// animation plays nothing and a camera projects plainly (x and y pass through).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class Shader : Object
	{
		public static Shader Find(string name)
		{
			return new Shader { name = name };
		}
	}

	public class Material : Object
	{
		public Material(Shader shader)
		{
			this.shader = shader;
		}

		public Shader shader { get; set; }

		public Texture mainTexture { get; set; }
	}

	/// <summary>A renderer has a blank material of its own until one is set.</summary>
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material material { get; set; } = new Material(null);
	}

	public class AudioClip : Object
	{
	}

	/// <summary>A blank clip: a sound that does not loop ends on the frame after it starts. The
	/// host prints what starts and stops playing.</summary>
	public class AudioSource : Behaviour
	{
		private int playedFrame = -1;
		private bool playing;

		public bool loop { get; set; }

		public bool mute { get; set; }

		public float volume { get; set; } = 1f;

		public float pitch { get; set; } = 1f;

		public bool isPlaying
		{
			get { return playing && (loop || playedFrame == Engine.frameCount); }
		}

		public void Play()
		{
			playing = true;
			playedFrame = Engine.frameCount;
			Engine.output(mute ? "audio: " + gameObject.name + " plays, muted" : "audio: " + gameObject.name + " plays");
		}

		public void Pause()
		{
			playing = false;
		}

		public void Stop()
		{
			if (isPlaying) Engine.output("audio: " + gameObject.name + " stops");
			playing = false;
		}
	}

	public enum WrapMode
	{
		Default = 0,
		Once = 1,
		Loop = 2
	}

	public class AnimationClip : Object
	{
		public float length
		{
			get { return 0f; }
		}
	}

	public class AnimationState
	{
		public bool enabled { get; set; }

		public WrapMode wrapMode { get; set; }

		public float length
		{
			get { return 0f; }
		}
	}

	/// <summary>Keeps the states asked for by name; the clips are missing art, so nothing
	/// plays.</summary>
	public class Animation : Behaviour
	{
		private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationClip clip { get; set; } = new AnimationClip();

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name)) states[name] = new AnimationState();
				return states[name];
			}
		}

		public bool Play(string animation)
		{
			return false;
		}
	}

	public struct Keyframe
	{
		public float time;
		public float value;
		public float inTangent;
		public float outTangent;

		public Keyframe(float time, float value, float inTangent, float outTangent)
		{
			this.time = time;
			this.value = value;
			this.inTangent = inTangent;
			this.outTangent = outTangent;
		}
	}

	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			this.keys = keys;
		}
	}

	public class Collider : Component
	{
	}

	/// <summary>A box around its object's position: center offsets it, size spans it (x and y
	/// only, as the plain projection sees it).</summary>
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }

		public Vector3 size { get; set; } = Vector3.one;

		internal bool Contains(Vector3 point)
		{
			Vector3 c = transform.position + center;
			return System.Math.Abs(point.x - c.x) <= size.x / 2f && System.Math.Abs(point.y - c.y) <= size.y / 2f;
		}

		/// <summary>How far the point lies from the box's centre, in x and y.</summary>
		internal float Distance(Vector3 point)
		{
			Vector3 c = transform.position + center;
			return new Vector3(point.x - c.x, point.y - c.y, 0f).magnitude;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }

		public Transform transform { get; internal set; }
	}

	/// <summary>The plain projection: a screen point is the world point with the same x and y, and
	/// its depth from the camera along z. The camera shows what lies within half an area of it along
	/// z.</summary>
	public class Camera : Behaviour
	{
		public const float viewDepth = 5.5f;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.sceneObjects)
				{
					if (go.tag == "MainCamera" && go.activeInHierarchy) return go.GetComponent<Camera>();
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, 0f), new Vector3(0f, 0f, 1f));
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y, position.z - transform.position.z);
		}
	}

	public static class Physics
	{
		/// <summary>Hits the active box collider under the ray's x and y whose centre is nearest to
		/// it, the last-made one among equals (the one drawn on top).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			BoxCollider nearest = null;
			List<GameObject> objects = Engine.sceneObjects;
			for (int i = objects.Count - 1; i >= 0; i--)
			{
				GameObject go = objects[i];
				if (!go.activeInHierarchy) continue;
				foreach (Component c in go.components)
				{
					BoxCollider box = c as BoxCollider;
					if (box != null && !box.destroyed && box.Contains(ray.origin) && (nearest == null || box.Distance(ray.origin) < nearest.Distance(ray.origin)))
					{
						nearest = box;
					}
				}
			}
			if (nearest == null) return false;
			hit.point = ray.origin;
			hit.transform = nearest.transform;
			return true;
		}
	}
}
