/*
 * Each frame, a held left mouse button becomes a navigation goal for this object's
 * NavigationAgent.
 */
using UnityEngine;

[System.Serializable]
public class InputController : MonoBehaviour {
	public int horizontal;
	public int vertical;
	private bool doubleInput;

	public virtual void Update() {
		ControlMovement();
	}

	public virtual Vector3 GetMouseLocation() {
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Takes the point one unit along the camera ray and flattens it to y 0.
		Vector3 point = ray.origin + ray.direction;
		point.y = 0;
		return point;
	}

	public virtual void ControlMovement() {
		if (Input.GetKey(KeyCode.Mouse0)) {
			Vector3 goal = GetMouseLocation();
			((NavigationAgent) gameObject.GetComponent(typeof(NavigationAgent))).SetGoal(goal);
		}
	}
}
