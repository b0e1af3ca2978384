using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the scenes, which are not written: makes the objects of a level,
/// puts the real scripts on them, wires their public fields as a scene does and starts them.
/// </summary>
public static class Scene
{
	private static readonly List<GameObject> objects = new List<GameObject> ();

	/// <summary>
	/// The object of the level with that name (case aside), made on first use.
	/// </summary>
	public static GameObject Get (string name)
	{
		GameObject go = objects.Find (o => string.Equals (o.name, name, StringComparison.OrdinalIgnoreCase));
		if (go == null) {
			go = new GameObject (name);
			objects.Add (go);
		}
		return go;
	}

	/// <summary>
	/// Puts a script on an object and wires each public field that holds an object or one of its
	/// components to the object of the field's name, so that fields of one name share one object.
	/// </summary>
	public static Component Add (string name, Type type)
	{
		Component script = Get (name).AddComponent (type);
		foreach (FieldInfo field in type.GetFields ()) {
			if (field.FieldType == typeof (GameObject)) {
				field.SetValue (script, Get (field.Name));
			} else if (typeof (Component).IsAssignableFrom (field.FieldType)) {
				GameObject go = Get (field.Name);
				field.SetValue (script, go.GetComponent (field.FieldType) ?? go.AddComponent (field.FieldType));
			}
		}
		return script;
	}

	public static T Add<T> (string name) where T : Component
	{
		return (T)Add (name, typeof (T));
	}

	/// <summary>
	/// Ends the objects that the last level was made of.
	/// </summary>
	public static void New ()
	{
		foreach (GameObject go in objects) {
			UnityEngine.Object.Destroy (go);
		}
		objects.Clear ();
	}

	/// <summary>
	/// A loading scene: its one script is started and gets one frame.
	/// </summary>
	public static void Loader<T> () where T : Component
	{
		New ();
		Add<T> ("Loader");
		Host.StartLevel ();
		Host.Frame ();
	}

	public static ButtonsBehaviour MainMenu ()
	{
		New ();
		Add<GetPlayerPrefsAtStart> ("Menu");
		Add<MusicOnOff> ("Menu");
		Add<RotateBonusForInstructions> ("BonusModel");
		ButtonsBehaviour menu = Add<ButtonsBehaviour> ("Menu");
		Host.StartLevel ();
		return menu;
	}

	/// <summary>
	/// A level: the Protagonist, the start trigger with its sphere, the exit, the pause menu and
	/// the music buttons.
	/// </summary>
	public static void Level (Type exit)
	{
		New ();
		Add<Rigidbody> ("Protagonist");
		Add<Animation> ("Protagonist");
		Add<CapsuleCollider> ("Protagonist");
		Add<WalkAndSwipe> ("Protagonist");
		Add<SphereMovement> ("Sphere");
		Add<EnterCollider> ("EnterCollider");
		Add ("ExitCollider", exit);
		Add<ButtonsLevelsBehaviour> ("Buttons");
		Add<MusicOnOffForLevels> ("Buttons");
		Host.StartLevel ();
	}

	/// <summary>
	/// The Protagonist walks into the named trigger.
	/// </summary>
	public static void Touch (string trigger)
	{
		Get (trigger).SendMessage ("OnTriggerEnter", Get ("Protagonist").GetComponent<Collider> ());
	}

	public static string Text (string name)
	{
		return Get (name).GetComponent<Text> ().text;
	}

	public static string Unlocked ()
	{
		return string.Join (", ", objects.Where (o => o.GetComponent<Button> ()?.interactable == true).Select (o => o.name));
	}
}
