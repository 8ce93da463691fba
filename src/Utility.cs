/*
 * Helpers for direction codes and inclusive random numbers, plus NavigationAgent. Each frame,
 * NavigationAgent copies the actor's speed to its NavMeshAgent, steers it to the stored goal and
 * updates the actor's direction.
 */
using UnityEngine;

public static class Utility {
	public static int GenerateIntFromVector(Vector3 velocity) {
		float xDot = Vector3.Dot(Vector3.right, velocity.normalized);
		float zDot = Vector3.Dot(Vector3.forward, velocity.normalized);
		// The dominant axis wins: velocity (3,0,1) gives 2 and (0,0,-2) gives 3. Zero velocity
		// gives 3.
		if (Mathf.Abs(xDot) > Mathf.Abs(zDot)) {
			return (velocity.x > 0) ? 2 : 4;
		}
		return (velocity.z > 0) ? 1 : 3;
	}

	public static int GenerateRandomIntBetween(int minimum, int inputMaximum) {
		// Random.Range with ints excludes its maximum, so adding one makes inputMaximum reachable.
		int maximum = inputMaximum + 1;
		return Random.Range(minimum, maximum);
	}
	public static float GenerateRandomFloatBetween(float minimum, float maximum) {
		return Random.Range(minimum, maximum);
	}
	public static bool GenerateBoolean() {
		return GenerateRandomIntBetween(0, 1) == 0;
	}
}

[System.Serializable]
public class NavigationAgent : MonoBehaviour {
	public Actor actor;
	public NavMeshAgent agent;
	public Vector3 goal;

	public virtual void Start() {
		actor = (Actor) gameObject.GetComponent(typeof(Actor));
		agent = (NavMeshAgent) gameObject.GetComponent(typeof(NavMeshAgent));
		agent.updateRotation = false;
	}

	public virtual void Update() {
		actor.SetDirection(Utility.GenerateIntFromVector(agent.velocity));
		agent.speed = actor.speed;
		if (goal != null)
			agent.destination = goal;
	}
	
	public virtual void SetGoal(Vector3 inputGoal) {
		goal = inputGoal;	
	}
}
