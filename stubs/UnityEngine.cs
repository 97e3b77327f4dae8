// Stand-in for the Unity engine, not rebuilt: only the members src/cursor.cs and the example call.
using System.Collections.Generic;

namespace UnityEngine.UI {}
namespace UnityEngine.EventSystems {}

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Bounds { public Vector3 size; }

	public class Transform { public Vector3 position; }

	public class GameObject {
		public static List<GameObject> scene = new();
		public string name;
		public Transform transform = new();
		List<Component> components = new();

		public GameObject(string name) { this.name = name; scene.Add(this); }
		public static GameObject Find(string name) => scene.Find(o => o.name == name);
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public T AddComponent<T>() where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component {}
	public class Renderer : Component { public Bounds bounds; }
	public class GUIText : Component { public string text; public int fontSize; }

	public class Camera : Component {
		public static Camera main;
		public float orthographicSize, aspect;
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }
	public static class Screen { public static int height, sleepTimeout; }

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new();
		/// <summary>
		/// Values live only in this dictionary for the run of the process, whereas Unity's
		/// PlayerPrefs keeps them between runs.
		/// </summary>
		public static int GetInt(string key, int defaultValue) => ints.GetValueOrDefault(key, defaultValue);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static HashSet<KeyCode> keysDown = new();
		public static Dictionary<string, float> axes = new();
		public static Vector3 acceleration;
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		/// <summary>
		/// An axis never set gives 0 in this stub, whereas Unity throws an ArgumentException for an
		/// axis not defined in its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
	}

	public static class Time { public static float time, deltaTime; }

	public static class Mathf {
		public static float Max(float a, float b) => a > b ? a : b;
		public static float Min(float a, float b) => a < b ? a : b;
	}

	// Levels are engine scenes, not written: LoadLevel records the name.
	public static class Application {
		public static string loadedLevelName;
		public static void LoadLevel(string name) => loadedLevelName = name;
	}
}
