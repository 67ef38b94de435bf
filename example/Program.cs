// The start: does the host's part, building each scene as it is loaded and playing it with the
// player's input, from the main menu through the level to the credits.
using System;
using UnityEngine;

public static class Program {
	const float Step = 0.1f;

	public static void Main() {
		Menu menu = new Menu();
		Host.Frames(10, Step);
		menu.Buttons.OnButtonPush(0);
		PlayUntilLoaded();

		Level level = new Level();
		Host.Key(KeyCode.W, true);
		Host.Frame(Step);
		Hold(level, level.Jar, 3.5f);
		Hold(level, level.Machine, 5.5f);
		Hold(level, level.Rat, 2.5f);
		Host.Key(KeyCode.W, false);
		Host.TriggerEnter(level.Exit.gameObject, level.Body);
		Host.HoldMouse(true);
		PlayUntilLoaded();

		Credits credits = Scenes.Credits();
		Host.Frames(5, Step);
		Console.WriteLine("credits rolling, at " + credits.CreditImg.transform.localPosition.y);
	}

	// Holds the mouse at a station for a number of its hold times, then lets go and walks away.
	static void Hold(Level level, BaseObject station, float holdTimes) {
		Host.TriggerEnter(station.gameObject, level.Body);
		Host.HoldMouse(true);
		Host.Frames((int)(holdTimes * station.m_fHoldTime / Step), Step);
		Host.HoldMouse(false);
		Host.Frame(Step);
		Host.TriggerExit(station.gameObject, level.Body);
		Console.WriteLine("after the " + station.gameObject.name + ": ItemNumber " + level.Player.ItemNumber);
	}

	static void PlayUntilLoaded() {
		for (int i = 0; i < 100 && Host.levelLoaded < 0; i++)
			Host.Frame(Step);
	}
}
