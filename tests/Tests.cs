/*
 * The tests drive the static Example scene and check where the player ends, what the animator is
 * told, how the camera scrolls and the ranges of the Utility helpers. Each scene test calls
 * BuildScene first because all of that state is static.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class Tests {
	[Fact]
	public void ClickMovesPlayerAndGoalStaysWithoutButton() {
		Example.BuildScene();
		// Through the stub camera, screen x 400 maps to (400 - 300) * 0.02 = 2 and y 300 maps to z
		// 0, so the player should end at (2, 0, 0).
		Example.Click(400, 300);
		Assert.True(Example.actor.transform.localPosition == new Vector3(2, 0, 0));
		// The mouse moves with no button held, so the goal is expected to stay where it was.
		Input.mousePosition = new Vector3(100, 100, 0);
		Example.Frame();
		Assert.True(Example.navigation.goal == new Vector3(2, 0, 0));
	}

	[Fact]
	public void AnimatorIsToldDirectionAndWalking() {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Example.BuildScene();
		Example.Click(400, 300);
		Assert.Matches("direction 2 walking True\n.*walking False", output.ToString());
	}

	[Fact]
	public void CameraScrollsOnlyToPages() {
		Example.BuildScene();
		// The player stops at x 5.8, which is within 5 of the page at x 10 but not of the page at
		// x 0.
		Example.Click(590, 300);
		Assert.True(Camera.main.transform.localPosition == new Vector3(10, 10, 0));
		// A collider on an untagged object is expected to start no coroutine.
		Example.actor.OnTriggerStay(new GameObject("Wall").AddComponent<Collider>());
		Assert.Empty(Example.actor.coroutines);
	}

	[Fact]
	public void UtilityDirectionsAndRanges() {
		Assert.Equal(1, Utility.GenerateIntFromVector(new Vector3(1, 0, 2)));
		Assert.Equal(2, Utility.GenerateIntFromVector(new Vector3(2, 0, -1)));
		Assert.Equal(3, Utility.GenerateIntFromVector(new Vector3(-1, 0, -2)));
		Assert.Equal(4, Utility.GenerateIntFromVector(new Vector3(-2, 0, 1)));
		HashSet<object> seen = new HashSet<object>();
		// 200 draws are expected to produce every int from 1 to 3 and both booleans.
		for (int i = 0; i < 200; i++) {
			seen.Add(Utility.GenerateRandomIntBetween(1, 3));
			seen.Add(Utility.GenerateBoolean());
			Assert.InRange(Utility.GenerateRandomFloatBetween(1.5f, 2.5f), 1.5f, 2.5f);
		}
		Assert.Equal(new HashSet<object> { 1, 2, 3, true, false }, seen);
	}
}
