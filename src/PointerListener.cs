using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An on-screen button held down, such as the turn arrows: pressed from pointer down to pointer up.
/// </summary>
public class PointerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public bool pressed;

	public void OnPointerDown (PointerEventData eventData) {
		pressed = true;
	}

	public void OnPointerUp (PointerEventData eventData) {
		pressed = false;
	}

	/// <summary>
	/// The controls are hidden during cutscenes, so the pointer up can be lost; the cutscene
	/// triggers clear the button themselves.
	/// </summary>
	public void StopUnexpectedPressed () {
		pressed = false;
	}
}
