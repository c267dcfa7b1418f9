// Stand-in for Unity's player loop, and what a host calls to drive it: frames of 1/30 s (Start of new scripts,
// Update of enabled ones, coroutines, the held pointer's OnMouseDrag, then a level load asked for during the frame),
// messages to scripts by name, the pointer and the keys. A script's exception is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double resumeAt;
		}

		const BindingFlags anyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		static List<Routine> routines = new List<Routine> ();
		static long frame;
		static GameObject pressed;

		public static Action<int> levelTable;

		public static bool quit { get; internal set; }

		/// <summary>
		/// Time advances a fixed 1/30 s per Frame call, where Unity's frame time follows the real
		/// clock.
		/// </summary>
		internal static double now { get { return frame / 30.0; } }

		public static void Reset ()
		{
			foreach (GameObject go in GameObject.scene.ToArray ())
				go.Remove ();
			routines.Clear ();
			frame = 0;
			pressed = null;
			quit = false;
			Input.held.Clear ();
			Input.mousePosition = Vector3.zero;
			Screen.showCursor = true;
			PlayerPrefs.ints.Clear ();
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.levelToLoad = -1;
			Application.loadedLevel = 0;
		}

		public static void Frame ()
		{
			frame++;
			foreach (MonoBehaviour script in Scripts ())
				if (!script.started && script.enabled && script) {
					script.started = true;
					Call (script, "Start");
				}
			foreach (MonoBehaviour script in Scripts ())
				if (script.started && script.enabled && script)
					Call (script, "Update");
			foreach (Routine routine in routines.ToArray ())
				if (now + 1e-6 >= routine.resumeAt)
					Step (routine);
			if (pressed)
				pressed.Send ("OnMouseDrag", null, false);
			if (Application.levelToLoad >= 0)
				LoadLevel ();
		}

		static List<MonoBehaviour> Scripts ()
		{
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject go in GameObject.scene.ToArray ())
				if (go.activeSelf)
					foreach (Component c in go.components)
						if (c is MonoBehaviour script)
							scripts.Add (script);
			return scripts;
		}

		static void LoadLevel ()
		{
			int level = Application.levelToLoad;
			Application.levelToLoad = -1;
			foreach (GameObject go in GameObject.scene.ToArray ())
				if (!go.transform.parent && !go.kept)
					Object.Destroy (go);
			Application.loadedLevel = level;
			if (levelTable != null)
				levelTable (level);
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, body = body };
			routines.Add (routine);
			Step (routine);
		}

		static void Step (Routine routine)
		{
			bool goesOn = false;
			if (routine.owner)
				try {
					goesOn = routine.body.MoveNext ();
				} catch (Exception e) {
					Log (e);
				}
			if (!goesOn) {
				routines.Remove (routine);
				return;
			}
			// Any yielded value other than WaitForSeconds, a nested coroutine included, resumes on
			// the next frame, whereas Unity waits for a nested coroutine to finish.
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = now + (wait != null ? wait.seconds : 0.5 / 30);
		}

		internal static bool Call (Component target, string methodName, object value = null)
		{
			MethodInfo method = Method (target.GetType (), methodName);
			if (method == null)
				return false;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (Exception e) when (e is TargetInvocationException || e is ArgumentException) {
				Log (e.InnerException ?? e);
			}
			return true;
		}

		static MethodInfo Method (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out MethodInfo found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (anyInstance))
					if (m.Name == name && m.GetParameters ().Length <= 1)
						found = m;
			return methods [(type, name)] = found;
		}

		static void Log (Exception e)
		{
			// Only the exception's type and message are logged; Unity also logs the stack trace.
			Debug.Log (e.GetType ().Name + ": " + e.Message);
		}

		public static bool Press (GameObject go)
		{
			Collider collider = go.GetComponent<Collider> ();
			if (!collider || !collider.enabled)
				return false;
			Input.mousePosition = go.transform.position;
			pressed = go;
			go.Send ("OnMouseDown", null, false);
			return true;
		}

		public static void Release ()
		{
			if (pressed)
				pressed.Send ("OnMouseUp", null, false);
			pressed = null;
		}

		public static bool Trigger (GameObject go, GameObject other)
		{
			Collider2D collider = other.GetComponent<Collider2D> ();
			if (!collider || !collider.enabled)
				return false;
			go.Send ("OnTriggerEnter2D", collider, false);
			return true;
		}

		public static void Key (KeyCode key)
		{
			Input.held.Add (key);
			Frame ();
			Input.held.Remove (key);
		}
	}
}
