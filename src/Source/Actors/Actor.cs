/*
 * Base for characters moved by a NavMeshAgent: each call to ControlAnimator reads the agent's
 * velocity, turns it into a direction code through Utility, and sets the Animator's direction and
 * walking parameters.
 */
using UnityEngine;

[System.Serializable]
public class Actor : MonoBehaviour {

	public float speed;
	private int direction;
	private Animator animator;

	public virtual void SetDirection(int inputDirection) {
		direction = inputDirection;
	}

	public virtual void ControlAnimator() {
		Animator animator = (Animator) gameObject.GetComponent(typeof(Animator));
		NavMeshAgent agent = (NavMeshAgent) gameObject.GetComponent(typeof(NavMeshAgent));
		SetDirection(Utility.GenerateIntFromVector(agent.velocity));
		animator.SetInteger("direction", direction);
		if (agent.velocity != Vector3.zero)
			animator.SetBool("walking", true);
		else
			animator.SetBool("walking", false);
	}
}
