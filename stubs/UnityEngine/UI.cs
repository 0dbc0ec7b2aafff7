// Unity engine stand-in: uGUI (UnityEngine.UI, UnityEngine.EventSystems) as plain components holding their values; nothing is drawn.
namespace UnityEngine.EventSystems
{
	public class UIBehaviour : MonoBehaviour { }
}

namespace UnityEngine.UI
{
	public class Text : UnityEngine.EventSystems.UIBehaviour
	{
		public string text = "";
	}

	public class RawImage : UnityEngine.EventSystems.UIBehaviour
	{
		public Texture texture;
	}
}
