using UnityEngine;

/// <summary>
/// A menu panel that GUIscript2 brings in and sends away. No tween is drawn here: the panel is
/// shown or hidden at once.
/// </summary>
public class GUIEffects : MonoBehaviour {

	public void StartTween () {
		gameObject.SetActive (true);
	}

	public void DismissObjects () {
		gameObject.SetActive (false);
	}
}
