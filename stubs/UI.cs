// Stand-in for the Unity engine's UI (UnityEngine.UI): a graphic's colour and a text's string, nothing drawn.
namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Text : Graphic
	{
		public string text;
	}
}
