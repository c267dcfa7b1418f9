// Stand-ins for Unity's parts (Renderer, ParticleSystem, AudioSource, colliders, Camera): blank, keeping the state
// that the game's scripts set and read. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;

		public Bounds bounds {
			get {
				Vector3 scale = transform.localScale;
				return new Bounds (transform.position, new Vector3 (Math.Abs (scale.x), Math.Abs (scale.y), Math.Abs (scale.z)));
			}
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class Camera : Behaviour
	{
		static readonly Camera mainCamera = new Camera ();

		public static Camera main { get { return mainCamera; } }

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}
}
