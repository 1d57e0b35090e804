// Stand-in for the Unity engine (UI): Text and Image hold their values; EventSystems exists for its using line.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text { get; set; } = "";
		public Font font { get; set; }
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite { get; set; }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventSystem : MonoBehaviour
	{
	}
}
