// Stand-in for the Unity engine: the frame loop that Unity runs, for the host to step.
namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Sends Awake, then Start, to each object of the loaded level, as Unity starts a level once
		/// its objects are made and wired.
		/// </summary>
		public static void StartLevel ()
		{
			foreach (string message in new[] { "Awake", "Start" }) {
				foreach (GameObject go in GameObject.scene.ToArray ()) {
					go.SendMessage (message);
				}
			}
		}

		/// <summary>
		/// Steps frames of 1/60 s: the clock moves on by deltaTime, each active object of the
		/// loaded level gets Update, and the keys and mouse buttons pressed before it count as
		/// just pressed for that frame only.
		/// </summary>
		public static void Frame (int count = 1)
		{
			for (int i = 0; i < count; i++) {
				Time.time += Time.deltaTime;
				foreach (GameObject go in GameObject.scene.ToArray ()) {
					go.SendMessage ("Update");
				}
				Input.EndFrame ();
			}
		}
	}

	public static class Time
	{
		internal const float FrameLength = 1f / 60f;

		public static float timeScale = 1f;

		public static float time { get; internal set; }

		public static float deltaTime { get { return FrameLength * timeScale; } }
	}

	public enum KeyCode
	{
		Escape
	}

	/// <summary>
	/// The host holds and releases keys and presses and releases mouse button 0 (one finger on a
	/// phone) at a position.
	/// </summary>
	public static class Input
	{
		private static readonly System.Collections.Generic.HashSet<KeyCode> held = new System.Collections.Generic.HashSet<KeyCode> ();
		private static readonly System.Collections.Generic.HashSet<KeyCode> down = new System.Collections.Generic.HashSet<KeyCode> ();
		private static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; private set; }

		public static bool GetKey (KeyCode key)
		{
			return held.Contains (key);
		}

		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains (key);
		}

		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp (int button)
		{
			return button == 0 && mouseUp;
		}

		public static void Hold (KeyCode key)
		{
			if (held.Add (key)) {
				down.Add (key);
			}
		}

		public static void Release (KeyCode key)
		{
			held.Remove (key);
		}

		public static void PressMouse (Vector3 position)
		{
			mousePosition = position;
			mouseDown = true;
		}

		public static void ReleaseMouse (Vector3 position)
		{
			mousePosition = position;
			mouseUp = true;
		}

		internal static void EndFrame ()
		{
			down.Clear ();
			mouseDown = false;
			mouseUp = false;
		}
	}

	public static class Mathf
	{
		public static float Abs (float f)
		{
			return System.Math.Abs (f);
		}

		/// <summary>
		/// Goes from 0 up to length and back down as t grows.
		/// </summary>
		public static float PingPong (float t, float length)
		{
			return length - Abs (t % (length * 2f) - length);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine (message);
		}
	}
}
