/*
 * Pans the camera over several frames toward a page object. Each frame it steps x and z by
 * screenTransitionSpeed, then snaps exactly onto the goal once both lie within 0.1 of it.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class CameraController : MonoBehaviour {
	public float screenTransitionSpeed;
	
	public virtual IEnumerator MoveToPage(GameObject page) {
		Vector3 goalVector = page.transform.localPosition;
		float minimumZ = goalVector.z - 0.1f;
		float maximumZ = goalVector.z + 0.1f;
		float minimumX = goalVector.x - 0.1f;
		float maximumX = goalVector.x + 0.1f;
		// The height is fixed at 10, so the loop ends only after the snap below also sets y.
		goalVector.y = 10;
		
		if (transform.localPosition != goalVector) {
			while (transform.localPosition != goalVector) {
				float whereAmI = transform.localPosition.z;
				float xWhereAmI = transform.localPosition.x;
				if (whereAmI > maximumZ) {
					transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z - screenTransitionSpeed);
				} if (xWhereAmI > maximumX) {
					transform.localPosition = new Vector3(transform.localPosition.x - screenTransitionSpeed, transform.localPosition.y, transform.localPosition.z);
				} if (whereAmI < minimumZ) {
					transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.z + screenTransitionSpeed);
				} if (xWhereAmI < minimumX) {
					transform.localPosition = new Vector3(transform.localPosition.x + screenTransitionSpeed, transform.localPosition.y, transform.localPosition.z);
				}
				// This test uses the position read before this frame's step: going from z 1 toward
				// goal 0 at speed 1, this frame moves to 0 and the next frame snaps.
				if (whereAmI >= minimumZ && whereAmI <= maximumZ && xWhereAmI >= minimumX && xWhereAmI <= maximumX)
					transform.localPosition = goalVector;
				yield return null ;
			}
		}
	}
}
