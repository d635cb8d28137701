// Stand-in for the Unity engine's player loop: it sends the scripts their messages (Awake, Start,
// FixedUpdate, Update, OnApplicationFocus, OnApplicationQuit) and runs their coroutines, in steps of
// fixed game time. The host (the example, the tests) decides when time passes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		public const float STEP = 0.02f;

		class Routine
		{
			public IEnumerator enumerator;
			public double resumeAt;
		}

		static List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		static List<MonoBehaviour> added = new List<MonoBehaviour> ();
		static List<Routine> routines = new List<Routine> ();
		static double time;
		static bool keyEscape;
		static bool keyEscapeNext;

		public static bool HasQuit { get; private set; }

		internal static void Add (MonoBehaviour behaviour)
		{
			behaviours.Add (behaviour);
			added.Add (behaviour);
		}

		// Advances game time in fixed steps of 0.02 s.
		public static void Step (float seconds)
		{
			int steps = (int)Math.Round (seconds / STEP);
			for (int i = 0; i < steps && !HasQuit; i++) {
				time += STEP;
				keyEscape = keyEscapeNext;
				keyEscapeNext = false;

				MonoBehaviour[] fresh = added.ToArray ();
				added.Clear ();
				Send (fresh, "Awake", false);
				Send (fresh, "Start", false);

				MonoBehaviour[] all = behaviours.ToArray ();
				Send (all, "FixedUpdate", true);
				Send (all, "Update", true);
				keyEscape = false;

				foreach (Routine routine in routines.ToArray ()) {
					if (routine.resumeAt <= time + STEP / 2) {
						routines.Remove (routine);
						Run (routine.enumerator);
					}
				}
			}
		}

		// The phone's back key, pressed for the next step.
		public static void PressKey (KeyCode key)
		{
			keyEscapeNext = true;
		}

		internal static bool IsKeyDown (KeyCode key)
		{
			return keyEscape;
		}

		// The app gets (true) or loses (false) the focus.
		public static void Focus (bool hasFocus)
		{
			Send (behaviours.ToArray (), "OnApplicationFocus", false, hasFocus);
		}

		// A closing phone app loses the focus first.
		internal static void Quit ()
		{
			Focus (false);
			Send (behaviours.ToArray (), "OnApplicationQuit", false);
			HasQuit = true;
		}

		// Empties the scene, the clock, the keys and the coroutines.
		public static void Reset ()
		{
			GameObject.scene.Clear ();
			behaviours.Clear ();
			added.Clear ();
			routines.Clear ();
			time = 0;
			keyEscape = false;
			keyEscapeNext = false;
			HasQuit = false;
		}

		internal static void StartCoroutine (IEnumerator routine)
		{
			Run (routine);
		}

		static void Run (IEnumerator enumerator)
		{
			if (!enumerator.MoveNext ()) {
				return;
			}
			Routine routine = new Routine ();
			routine.enumerator = enumerator;
			routine.resumeAt = time;
			WaitForSeconds wait = enumerator.Current as WaitForSeconds;
			if (wait != null) {
				routine.resumeAt += wait.seconds;
			}
			routines.Add (routine);
		}

		// Messages are found by name on the behaviour's class, private methods included.
		static void Send (MonoBehaviour[] targets, string message, bool activeOnly, params object[] args)
		{
			foreach (MonoBehaviour behaviour in targets) {
				if (activeOnly && !(behaviour.enabled && behaviour.gameObject.activeInHierarchy)) {
					continue;
				}
				MethodInfo method = behaviour.GetType ().GetMethod (message,
					BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null && method.GetParameters ().Length == args.Length) {
					method.Invoke (behaviour, args);
				}
			}
		}
	}
}
