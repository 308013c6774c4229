// Stand-in for the Unity engine's UI (not the engine): Text and Image hold what the scripts set.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text = "";
	}

	public class Image : Behaviour {
		public Sprite sprite;
		public float fillAmount = 1;
	}
}

// Named only by a using; C# knows a namespace only by a type in it.
namespace UnityEngine.SceneManagement {
	static class SceneManager {
	}
}
