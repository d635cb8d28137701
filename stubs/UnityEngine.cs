// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members that the
// game's scripts and the example call. EngineLoop drives it as the engine's player loop would.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// A copy of the object named "<name>(Clone)", with copies of its components, at the root.
		public static T Instantiate<T> (T original) where T : Object
		{
			// Only a GameObject can be copied here, and its children are not; Unity also accepts a
			// component and copies the whole hierarchy. Copied scripts get Awake and Start at the
			// next EngineLoop step, whereas Unity sends Awake during Instantiate.
			GameObject source = original as GameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.SetActive (source.activeSelf);
			foreach (Component component in source.components) {
				if (component is Transform) {
					continue;
				}
				Component clone = (Component)component.MemberwiseClone ();
				copy.Attach (clone);
			}
			return copy as T;
		}

		public static T[] FindObjectsOfType<T> () where T : Component
		{
			List<T> found = new List<T> ();
			foreach (GameObject gameObject in GameObject.scene) {
				if (gameObject.activeInHierarchy) {
					found.AddRange (gameObject.GetComponents<T> ());
				}
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		bool active = true;
		Transform ownTransform;

		public GameObject (string name)
		{
			this.name = name;
			ownTransform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component component in components) {
				if (component is T) {
					return (T)(object)component;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T> ()
		{
			return components.FindAll (c => c is T).ConvertAll (c => (T)(object)c).ToArray ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			Attach (component);
			return component;
		}

		internal void Attach (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour) {
				EngineLoop.Add ((MonoBehaviour)component);
			}
		}

		// The first object active in hierarchy with that name, else null.
		public static GameObject Find (string name)
		{
			// The whole name is compared here, while Unity's Find also takes a path with slashes.
			return scene.Find (g => g.name == name && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled {
			get { return isEnabled; }
			set { isEnabled = value; }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine)
		{
			EngineLoop.StartCoroutine (routine);
		}

		// The engine's log, which the player does not see.
		public static void print (object message)
		{
			System.Diagnostics.Debug.WriteLine (message);
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);

		public void SetParent (Transform parent)
		{
			// Only the parent changes here, while Unity's SetParent by default also adjusts the
			// local values so that the world position stays.
			this.parent = parent;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white {
			get { return new Color (1f, 1f, 1f, 1f); }
		}
	}

	// A blank placeholder: the art is not here.
	public class Sprite : Object
	{
	}

	// The speaker is not here: a sound plays silently.
	public class AudioSource : Behaviour
	{
		public void Play ()
		{
		}
	}

	public class Animator : Behaviour
	{
		// The state last played.
		public string state { get; private set; }

		public void Play (string stateName)
		{
			state = stateName;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime = EngineLoop.STEP;
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static float Range (float min, float max)
		{
			// This can't return max, unlike Unity's float Range, whose max is inclusive.
			return min + (float)random.NextDouble () * (max - min);
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static int touchCount { get; set; }

		public static bool GetKeyDown (KeyCode key)
		{
			return EngineLoop.IsKeyDown (key);
		}
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("Open URL: " + url);
		}

		public static void Quit ()
		{
			EngineLoop.Quit ();
		}
	}
}
