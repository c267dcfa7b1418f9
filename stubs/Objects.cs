// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour, Transform):
// the members the game's scripts call, and the engine's own work on them. No scene files exist: GameObject.Find
// makes a blank placeholder, with the parts a sprite object of these scenes has, where the scene holds no such object.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>
		/// Destruction happens at once here: the object leaves the scene and turns false straight
		/// away, while Unity destroys it only after the current frame's update.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj)
				obj.Remove ();
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object FindObjectOfType (Type type)
		{
			foreach (GameObject go in GameObject.scene)
				if (go.activeSelf && go.GetComponent (type))
					return go.GetComponent (type);
			return null;
		}

		internal virtual void Remove ()
		{
			destroyed = true;
		}

		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		public static bool operator == (Object a, Object b)
		{
			bool aLives = a, bLives = b;
			return aLives && bLives ? ReferenceEquals (a, b) : aLives == bLives;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		static readonly Type[] placeholderParts = {
			typeof(Renderer), typeof(ParticleSystem), typeof(AudioSource), typeof(BoxCollider), typeof(BoxCollider2D),
			typeof(tk2dSprite), typeof(tk2dSpriteAnimator), typeof(tk2dButton)
		};
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public Transform transform { get; private set; }

		public bool activeSelf { get { return active; } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public static GameObject Find (string name)
		{
			foreach (GameObject go in scene)
				if (go.name == name)
					return go;
			return Placeholder (name);
		}

		internal static GameObject Placeholder (string name)
		{
			GameObject go = new GameObject (name);
			foreach (Type part in placeholderParts)
				go.AddComponent (part);
			return go;
		}

		/// <summary>
		/// Only a flag is set here; Unity's SetActive also runs OnEnable or OnDisable and takes the
		/// children along.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType (c))
					return c;
			return null;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (required.type) == null)
					AddComponent (required.type);
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				PlayerLoop.Call (c, "Awake");
			return c;
		}

		public void SendMessage (string methodName)
		{
			Send (methodName, null, true);
		}

		public void SendMessage (string methodName, object value)
		{
			Send (methodName, value, true);
		}

		internal void Send (string methodName, object value, bool logUnreceived)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && c)
					received |= PlayerLoop.Call (c, methodName, value);
			if (!received && logUnreceived)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		internal override void Remove ()
		{
			base.Remove ();
			scene.Remove (this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in transform.children)
				child.gameObject.Remove ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public AudioSource audio { get { return gameObject.audio; } }

		public ParticleSystem particleSystem { get { return gameObject.particleSystem; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal override void Remove ()
		{
			base.Remove ();
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.StartCoroutine (this, routine);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 localEulerAngles;
		internal Transform parent;
		internal List<Transform> children = new List<Transform> ();

		/// <summary>
		/// Positions simply add here, while Unity also applies the parent's rotation and scale.
		/// </summary>
		public Vector3 position {
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}

		/// <summary>
		/// Angles add here and are never wrapped, while Unity composes a rotation and reports
		/// angles from 0 to 360.
		/// </summary>
		public void Rotate (Vector3 eulerAngles)
		{
			localEulerAngles = localEulerAngles + eulerAngles;
		}

		/// <summary>
		/// An index past the end makes blank placeholder children here, while Unity throws for an
		/// index out of range.
		/// </summary>
		public Transform GetChild (int index)
		{
			while (children.Count <= index) {
				Transform child = GameObject.Placeholder (name + "/" + children.Count).transform;
				child.parent = this;
				children.Add (child);
			}
			return children [index];
		}
	}
}
