// Stand-in for the Unity engine: objects, components and the messages Unity sends them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// A destroyed GameObject goes inactive and leaves the scene; a destroyed component leaves
		/// its GameObject.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				go.SetActive (false);
				GameObject.scene.Remove (go);
			} else if (obj is Component component) {
				component.gameObject.components.Remove (component);
			}
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded level, which Host.Frame sends Update.
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;

		public GameObject gameObject { get { return this; } }

		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public Component AddComponent (System.Type componentType)
		{
			Component component = (Component)System.Activator.CreateInstance (componentType);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component GetComponent (System.Type type)
		{
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof (T));
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// Calls the named method, public or not, on each component of an active object; a method
		/// that returns IEnumerator is run to its end, as Unity runs a coroutine.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (Component component in components.ToArray ()) {
				if (!activeSelf || !components.Contains (component)) {
					continue;
				}
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method == null) {
					continue;
				}
				object result = method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : new[] { value }, null);
				if (result is IEnumerator routine) {
					while (routine.MoveNext ()) {
					}
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>
	/// Objects have no parents here, so localPosition is position.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public Vector3 localPosition { get { return position; } set { position = value; } }

		/// <summary>
		/// The facing, from the rotation about X and then Y, as Unity turns its forward axis.
		/// </summary>
		public Vector3 forward {
			get {
				float pitch = eulerAngles.x * System.MathF.PI / 180f;
				float yaw = eulerAngles.y * System.MathF.PI / 180f;
				return new Vector3 (System.MathF.Cos (pitch) * System.MathF.Sin (yaw), -System.MathF.Sin (pitch), System.MathF.Cos (pitch) * System.MathF.Cos (yaw));
			}
		}

		public void Rotate (float x, float y, float z)
		{
			eulerAngles = eulerAngles + new Vector3 (x, y, z);
		}
	}
}
