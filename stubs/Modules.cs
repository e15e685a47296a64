// Stand-in for the Unity engine's modules that the game's scripts call: physics rays, camera and
// screen, input, scene loading, saved preferences, time, logging, gizmos, animation, audio,
// rendering, colliders and the Android bridge. Only the called members, doing what Unity does for
// these scripts; no rendering or sound is made. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);

		/// <summary>
		/// The nearest enabled BoxCollider of an active object that the ray enters within the
		/// distance. Boxes are axis-aligned around their transform; a ray starting inside one misses it.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 dir = direction.normalized;
			float best = maxDistance;
			foreach (GameObject go in Host.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy) continue;
				Vector3 center = go.transform.position + box.center;
				Vector3 scale = go.transform.localScale;
				Vector3 half = new Vector3(Math.Abs(box.size.x * scale.x), Math.Abs(box.size.y * scale.y), Math.Abs(box.size.z * scale.z)) / 2;
				float enter = 0, exit = float.PositiveInfinity;
				float[] o = { origin.x - center.x, origin.y - center.y, origin.z - center.z };
				float[] d = { dir.x, dir.y, dir.z };
				float[] h = { half.x, half.y, half.z };
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (Math.Abs(d[i]) < 1e-7f)
					{
						if (Math.Abs(o[i]) > h[i]) enter = float.PositiveInfinity;
						continue;
					}
					float t1 = (-h[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				if (enter > 0 && enter <= exit && enter <= best)
				{
					best = enter;
					hitInfo = new RaycastHit { collider = box };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	/// <summary>
	/// A perspective camera at its transform, looking along its forward over the whole screen.
	/// </summary>
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.objects)
				{
					Camera cam = go.GetComponent<Camera>();
					if (go.tag == "MainCamera" && cam != null && cam.isActiveAndEnabled) return cam;
				}
				return null;
			}
		}

		float TanHalf => (float)Math.Tan(fieldOfView * Math.PI / 360);
		float Aspect => (float)Screen.width / Screen.height;

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 local = new Vector3((2 * position.x / Screen.width - 1) * TanHalf * Aspect, (2 * position.y / Screen.height - 1) * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			return new Vector3((local.x / (local.z * TanHalf * Aspect) + 1) / 2 * Screen.width, (local.y / (local.z * TanHalf) + 1) / 2 * Screen.height, local.z);
		}
	}

	public enum KeyCode { None, Escape }

	/// <summary>
	/// What the host set for this frame: a press or key release lasts one frame.
	/// </summary>
	public static class Input
	{
		internal static bool mouseDown;
		internal static KeyCode keyUp;

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
		public static bool GetKeyUp(KeyCode key) => key == keyUp;
	}

	public enum RuntimePlatform { WindowsEditor, Android }

	public static class Application
	{
		internal static int? pendingLevel;

		public static int loadedLevel { get; internal set; }
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsEditor;

		/// <summary>
		/// The scene left is destroyed at the end of this frame and the host's builder for the
		/// index, if any, builds the next one.
		/// </summary>
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			pendingLevel = index;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		public static void DeleteAll() => values.Clear();
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time => (float)Host.clock;
	}

	/// <summary>
	/// Writes to standard error, as a player's log does.
	/// </summary>
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogError(object message) => Console.Error.WriteLine("Error: " + message);
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>
	/// Keeps the lines drawn, for the host that calls OnDrawGizmos as the editor does.
	/// </summary>
	public static class Gizmos
	{
		public static readonly List<(Vector3 from, Vector3 to)> lines = new List<(Vector3, Vector3)>();

		public static void DrawLine(Vector3 from, Vector3 to) => lines.Add((from, to));
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	/// <summary>
	/// Keeps which clip plays; a CrossFade or Play switches to the named clip at once.
	/// </summary>
	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public AnimationState this[string clip] => states.TryGetValue(clip, out AnimationState s) ? s : states[clip] = new AnimationState();

		public bool Play(string clip)
		{
			playing = clip;
			return true;
		}

		public void CrossFade(string clip) => playing = clip;
		public bool IsPlaying(string clip) => playing == clip;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		/// <summary>
		/// The clip the last PlayOneShot played, for the host to read; Unity has no such member.
		/// </summary>
		public AudioClip lastPlayed { get; private set; }

		public void PlayOneShot(AudioClip clip) => lastPlayed = clip;
	}

	public class Material : Object { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class CharacterController : Collider { }

	public class Collision
	{
		public Collision(Collider collider) { this.collider = collider; }

		public Collider collider { get; }
	}

	public class ControllerColliderHit
	{
		public ControllerColliderHit(Collider collider) { this.collider = collider; }

		public Collider collider { get; }
	}

	/// <summary>
	/// No Java runs here: each call is logged with the Java class or object it stands for.
	/// </summary>
	public class AndroidJavaObject
	{
		protected readonly string javaName;

		public AndroidJavaObject(string javaName) { this.javaName = javaName; }

		public void Call(string methodName, params object[] args) => Debug.Log("Java call: " + javaName + "." + methodName + "()");
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }

		public T CallStatic<T>(string methodName, params object[] args) where T : class
		{
			Debug.Log("Java call: " + javaName + "." + methodName + "()");
			return new AndroidJavaObject(javaName + "." + methodName + "()") as T;
		}
	}

	public sealed class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}
