// Stand-in for Unity's UI package: the two widgets the scripts touch.
namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Text : Component
	{
		public string text;
	}
}

// The scripts name these only in `using`.
namespace UnityEngine.SceneManagement { }
namespace DG.Tweening { }
namespace GUIAnimator { }
