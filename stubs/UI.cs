// Stand-in for Unity's UI: the state of a text and a button, for the host to read.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
