// The program's start: Unity's part, in code (scene, clicks, frames).
using System;
using UnityEngine;

/// <summary>
/// Static fields are shared by BuildScene, Frame and Click, so BuildScene has to run before either
/// of the others, and each call to it replaces the previous player.
/// </summary>
public static class Example {
	public static Animator animator;
	public static NavMeshAgent agent;
	public static Player actor;
	public static InputController input;
	public static NavigationAgent navigation;

	public static void BuildScene() {
		// Each new GameObject adds itself to the scene list, so the list is cleared first; a
		// second BuildScene call would otherwise leave the earlier camera, player and pages in
		// place.
		GameObject.scene.Clear();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.localPosition = new Vector3(0, 10, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<CameraController>().screenTransitionSpeed = 0.1f;
		GameObject player = new GameObject("Player");
		animator = player.AddComponent<Animator>();
		agent = player.AddComponent<NavMeshAgent>();
		actor = player.AddComponent<Player>();
		actor.speed = 5;
		input = player.AddComponent<InputController>();
		navigation = player.AddComponent<NavigationAgent>();
		// Start is called here directly because this host runs no component lifecycle of its own.
		navigation.Start();
		// The two loops place nine pages on a grid, with x and z each taking -10, 0 and 10.
		for (int x = -10; x <= 10; x += 10) {
			for (int z = -10; z <= 10; z += 10) {
				GameObject page = new GameObject("Page");
				page.tag = "Page";
				page.transform.localPosition = new Vector3(x, 0, z);
				page.AddComponent<Collider>();
			}
		}
	}

	public static void Frame() {
		input.Update();
		navigation.Update();
		actor.Update();
		// The agent does not move itself here, so Frame moves the player by speed times a fixed
		// 0.02 step, and snaps it to the destination once that close; with speed 5 each frame
		// covers 0.1.
		Vector3 way = agent.destination - actor.transform.localPosition;
		if (way.magnitude <= agent.speed * 0.02f) {
			agent.velocity = Vector3.zero;
			actor.transform.localPosition = agent.destination;
		} else {
			agent.velocity = way.normalized * agent.speed;
			actor.transform.localPosition += agent.velocity * 0.02f;
		}
		foreach (GameObject other in GameObject.scene) {
			Vector3 offset = other.transform.localPosition - actor.transform.localPosition;
			// This is a square test, within 5 on both x and z, and objects without a Collider,
			// such as the player and the camera, are skipped.
			if (other.GetComponent(typeof(Collider)) is Collider collider && Mathf.Abs(offset.x) < 5 && Mathf.Abs(offset.z) < 5)
				actor.OnTriggerStay(collider);
		}
		// Each coroutine advances one step per frame and is dropped when MoveNext returns false.
		actor.coroutines.RemoveAll(routine => !routine.MoveNext());
	}

	public static void Click(float x, float y) {
		Input.mousePosition = new Vector3(x, y, 0);
		Input.keys.Add(KeyCode.Mouse0);
		// At least five frames run, then more while walking is true or coroutines remain, capped
		// at 1000.
		for (int frame = 1; frame <= 1000 && (frame <= 5 || (bool) animator.parameters["walking"] || actor.coroutines.Count > 0); frame++) {
			Frame();
			// Clearing keys after the first frame makes the click a one-frame press.
			Input.keys.Clear();
			if (frame == 5)
				Console.WriteLine(State());
		}
		Console.WriteLine(State() + " camera " + Camera.main.transform.localPosition);
	}

	static string State() {
		return "player " + actor.transform.localPosition + " direction " + animator.parameters["direction"] + " walking " + animator.parameters["walking"];
	}

	public static void Main(string[] args) {
		BuildScene();
		foreach (string click in args) {
			string[] point = click.Split(',');
			Click(float.Parse(point[0]), float.Parse(point[1]));
		}
	}
}
