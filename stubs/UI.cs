// Stand-in for the Unity engine's UI (UnityEngine.UI): a text's colour and string, nothing drawn.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public Color color = new Color(1, 1, 1, 1);
		public string text;
	}
}
