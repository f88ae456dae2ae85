// A stand-in for the Unity engine: the built-in components the scripts use. There is no physics
// step, no sound and no rendering; these keep the values the scripts set.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
	}

	public class Collision
	{
		internal Collision(GameObject other) => gameObject = other;

		public GameObject gameObject { get; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip, float volumeScale) => Console.WriteLine("sound " + clip.name);
	}

	public class Animator : Component
	{
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		Material own;

		public Material material => own ??= new Material();
	}

	public class LineRenderer : Component
	{
		Vector3[] positions;

		public float startWidth { get; private set; }
		public float endWidth { get; private set; }

		public void SetWidth(float start, float end)
		{
			startWidth = start;
			endWidth = end;
		}

		public void SetPosition(int index, Vector3 position)
		{
			positions ??= new Vector3[2];
			positions[index] = position;
		}

		public Vector3 GetPosition(int index) => positions[index];
	}
}
