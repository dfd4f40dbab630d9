// Stand-in for the Unity engine: only the members the scripts call, and a frame loop for the host.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class DisallowMultipleComponentAttribute : Attribute { }
	public enum KeyCode { Escape }
	public static class Time { public static float time; }
	public class WaitForEndOfFrame { }
	public class WaitForSeconds(float seconds) { public readonly float end = Time.time + seconds; }

	public static class Input
	{
		public static bool escapePressed, leftClick;
		/// <summary>
		/// The key argument is ignored, so any key reads as pressed while escapePressed is set,
		/// unlike Unity, which reports only the given key.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) => escapePressed;
		public static bool GetMouseButtonDown(int button) => button == 0 && leftClick;
	}

	public static class Application { public static bool quit; public static void Quit() => quit = true; }

	public class GameObject { public bool activeSelf { get; private set; } = true; public void SetActive(bool value) => activeSelf = value; }

	public class MonoBehaviour
	{
		static readonly List<MonoBehaviour> behaviours = new(), created = new();
		static readonly List<IEnumerator> routines = new();

		public MonoBehaviour() => created.Add(this);
		public static void Clear() { behaviours.Clear(); created.Clear(); routines.Clear(); }

		MethodInfo Method(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		void Call(string name) => Method(name)?.Invoke(this, null);
		public void StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Method(methodName).Invoke(this, null));
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) routines.Add(routine); }

		// Awake then Start on new behaviours, Update on all, then the coroutines whose wait is over.
		public static void Frame(float time)
		{
			Time.time = time;
			var earlier = routines.ToArray();
			var fresh = created.ToArray();
			created.Clear();
			behaviours.AddRange(fresh);
			foreach (var behaviour in fresh) behaviour.Call("Awake");
			foreach (var behaviour in fresh) behaviour.Call("Start");
			foreach (var behaviour in behaviours.ToArray()) behaviour.Call("Update");
			foreach (var routine in routines.ToArray())
				if (routine.Current is WaitForEndOfFrame || earlier.Contains(routine) && (routine.Current is not WaitForSeconds wait || time >= wait.end))
					if (!routine.MoveNext()) routines.Remove(routine);
			Input.escapePressed = Input.leftClick = false;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>
	/// Only records the name, unlike Unity, which loads the scene and returns an AsyncOperation.
	/// </summary>
	public static class SceneManager { public static readonly List<string> loaded = new(); public static void LoadSceneAsync(string sceneName) => loaded.Add(sceneName); }
}

namespace UnityEngine.EventSystems
{
	public class EventSystem { public static EventSystem current; public bool pointerOverGameObject; public bool IsPointerOverGameObject() => pointerOverGameObject; }
}
