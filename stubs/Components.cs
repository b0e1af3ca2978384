// Stand-in for the Unity engine: the built-in components that the scripts use. There is no
// physics, rendering or sound here: each keeps the state that the scripts set, for the host to read.
namespace UnityEngine
{
	public class Collider : Component
	{
	}

	public class CapsuleCollider : Collider
	{
		public bool isTrigger = true;
	}

	/// <summary>
	/// A body of mass 1 with no physics step: each push adds straight to its velocity.
	/// </summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force;
		}
	}

	public class Collision
	{
	}

	public class Animation : Behaviour
	{
		private string clip;

		public void Play (string animation)
		{
			clip = animation;
		}

		public bool IsPlaying (string animation)
		{
			return clip == animation;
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
		public bool mute;
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
	}

	public class Canvas : Behaviour
	{
	}
}
