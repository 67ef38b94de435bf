using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The host loop's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job of ../shared/JOBS.md, played through the scenes that the start builds.
public class JobTests {
	readonly StringWriter output = new StringWriter();

	public JobTests() {
		Console.SetOut(output);
	}

	// How often a line was printed: each sound played prints one.
	int Count(string text) {
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	// Holds mouse button 0 for a number of the station's hold times, in frames of 0.02 s.
	static void Hold(BaseObject station, float holdTimes) {
		Host.HoldMouse(true);
		Host.Frames((int)(holdTimes * station.m_fHoldTime / 0.02f));
	}

	static void Release() {
		Host.HoldMouse(false);
		Host.Frame();
	}

	[Fact]
	public void CoinJarTakesTheCoinsAfterThreeHoldTimes() {
		Level level = new Level();
		Host.TriggerEnter(level.Jar.gameObject, level.Body);
		Hold(level.Jar, 2.9f);
		Assert.Equal(new Vector3(0.2f, 0.2f, 0.2f), level.Player.GetComponent<CharacterMotor>().speedFactor);
		Assert.Equal(0, level.Player.ItemNumber);
		Assert.NotNull(GameObject.FindGameObjectWithTag("Coins"));

		Hold(level.Jar, 0.5f);
		Assert.Equal(1, level.Player.ItemNumber);
		Assert.Null(GameObject.FindGameObjectWithTag("Coins"));
		Assert.Equal(1, Count("Jar plays clip1"));
	}
}
