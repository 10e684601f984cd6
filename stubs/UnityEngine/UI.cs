// Stand-in for the Unity engine's UI, event and scene parts (not rebuilt): only what the game's
// scripts call.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = new Color(1, 1, 1, 1);
		public RectTransform rectTransform => GetComponent<RectTransform>();
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement
{
	// The scripts import this namespace but load no scene.
	public static class SceneManager { }
}
