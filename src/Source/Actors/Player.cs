/*
 * Player actor that refreshes its animation every frame and, while inside a trigger tagged Page,
 * pans the main camera to that page.
 */
using UnityEngine;

[System.Serializable]
public class Player : Actor {

	private InputController input;

	public virtual void Update() {
		ControlAnimator();
	}

	public virtual void OnTriggerStay(Collider collider) {
		if (collider.tag == "Page")
			StartCoroutine(((CameraController) GameObject.Find("Main Camera").GetComponent(typeof(CameraController))).MoveToPage(collider.gameObject));
	}
}
