// Stand-in for Unity's UI package (UnityEngine.UI) and event system types: plain components that
// hold their values; Button.onClick runs its listeners when the host clicks the button.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public virtual Color color { get; set; } = Color.white;
		public bool raycastTarget { get; set; } = true;
		public virtual Material material { get; set; }
	}

	public class MaskableGraphic : Graphic { }

	public class Text : MaskableGraphic
	{
		public virtual string text { get; set; } = "";
	}

	public class Image : MaskableGraphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1f;
	}

	public class Selectable : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Button : Selectable
	{
		public UnityEvent onClick { get; set; } = new UnityEvent();
	}

	public class Slider : Selectable
	{
		public virtual float value { get; set; }
	}
}

namespace UnityEngine.EventSystems
{
	public class EventTrigger : MonoBehaviour { }
	public class PointerEventData { }
}
