using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The host loop's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each of the game's jobs, played through the scenes that the start builds.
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

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 4)]
	[InlineData(2, 3)]
	[InlineData(7, -1)]
	public void MenuButtonsFadeOutAndLoadTheirScene(int button, int scene) {
		Menu menu = new Menu();
		Host.Frame();
		menu.Buttons.OnButtonPush(button);
		Host.Frames(30);
		Assert.Equal(scene, Host.levelLoaded);
		Assert.Equal(scene >= 0, menu.Fade.img.material.color.a >= 0.95f);
	}

	[Fact]
	public void ScreenFadesInFromBlackThenHides() {
		Menu menu = new Menu();
		Host.Frame();
		Image img = menu.Fade.img;
		Assert.Equal(0, img.material.color.r);
		Assert.InRange(img.material.color.a, 0.9f, 1);
		for (int frames = 0; menu.Fade.IsBusy() && frames < 500; frames++) {
			Assert.True(img.enabled);
			Assert.InRange(img.material.color.a, 0.05f, 1);
			Host.Frame();
		}
		Assert.Equal(Color.clear, img.material.color);
		Host.Frame();
		Assert.False(img.enabled);
	}

	[Fact]
	public void MenuLightFlickersOffBrieflyAtRandomGaps() {
		Menu menu = new Menu();
		bool on = true;
		float changed = 0;
		int flickers = 0;
		for (int i = 0; i < 20000; i++) {
			Host.Frame(0.001f);
			if (menu.Light.enabled == on)
				continue;
			on = menu.Light.enabled;
			float lasted = Time.realtimeSinceStartup - changed;
			changed = Time.realtimeSinceStartup;
			if (on) {
				flickers++;
				Assert.InRange(lasted, 0.01f, 0.0315f);
			}
			else if (flickers > 0)
				Assert.InRange(lasted, 0.025f, 3.0015f);
		}
		Assert.True(flickers > 2);
	}

	[Fact]
	public void CreditsRollUpAndJumpBackAtRepeatPos() {
		Credits credits = Scenes.Credits();
		Transform image = credits.CreditImg.transform;
		Host.Frame();
		Assert.Equal(credits.SpeedMod, image.localPosition.y, 4);
		image.localPosition.y = credits.repeatPos;
		Host.Frame();
		Assert.Equal(credits.repeatPos - 90 + credits.SpeedMod, image.localPosition.y, 4);
	}

	[Fact]
	public void FootstepsLoopWhileWIsDown() {
		Level level = new Level();
		AudioSource steps = level.Player.audio;
		Host.Key(KeyCode.W, true);
		Host.Frames(10);
		Assert.True(steps.isPlaying);
		Assert.True(steps.loop);
		Assert.Equal(1, Count("Player plays footsteps"));
		Host.Key(KeyCode.W, false);
		Host.Frame();
		Assert.False(steps.isPlaying);
	}

	[Fact]
	public void VendingMachineGivesTheChipAfterFiveHoldTimes() {
		Level level = new Level();
		level.Player.ItemNumber = 1;
		Host.TriggerEnter(level.Machine.gameObject, level.Body);
		Hold(level.Machine, 1.5f);
		Release();
		Hold(level.Machine, 4.9f);
		Assert.Equal(2, Count("Vending machine plays clip1"));
		Assert.True(level.Chips.activeSelf);
		Hold(level.Machine, 0.2f);
		Assert.Equal(3, level.Player.ItemNumber);
		Assert.False(level.Chips.activeSelf);
		Assert.False(level.Machine.audio.isPlaying);
	}

	[Fact]
	public void RatTakesTheKeysAndGivesTheChip() {
		Level level = new Level();
		Host.Frame();
		Assert.Equal(1, level.Rat.animR.GetInteger("IntState"));
		level.Player.ItemNumber = 3;
		Host.TriggerEnter(level.Rat.gameObject, level.Body);
		Hold(level.Rat, 1.9f);
		Assert.True(level.Keys.activeSelf);
		Hold(level.Rat, 0.2f);
		Assert.Equal(4, level.Player.ItemNumber);
		Assert.False(level.Keys.activeSelf);
		Assert.True(level.Rat.chip1.activeSelf);
	}

	[Fact]
	public void VentRattlesThenDropsItsCover() {
		Level level = new Level();
		Host.TriggerEnter(level.Vent.gameObject, level.Body);
		Hold(level.Vent, 1.2f);
		Assert.Equal(1, Count("Vent plays clip1 (looping)"));
		Assert.False(level.Vent.Rigid.GetComponent<Rigidbody>().useGravity);
		Hold(level.Vent, 1);
		Assert.Equal(1, Count("Vent plays clip2"));
		Assert.True(level.Vent.Rigid.GetComponent<Rigidbody>().useGravity);
		Release();
		Assert.False(level.Vent.audio.isPlaying);
	}

	[Fact]
	public void ExitDoorWarnsUntilTheKeysAreFedThenOpensToTheWin() {
		Level level = new Level();
		level.Player.ItemNumber = 3;
		Host.TriggerEnter(level.Exit.gameObject, level.Body);
		Hold(level.Exit, 1.5f);
		Release();
		Hold(level.Exit, 1.5f);
		Release();
		Assert.Equal(2, Count("Exit door plays clip1"));
		Assert.Equal(4, level.Rat.animR.GetInteger("IntState"));

		level.Player.ItemNumber = 4;
		level.Death.enabled = false;
		Hold(level.Exit, 1);
		Assert.InRange(level.Exit.transform.eulerAngles.z, 90, 97);
		Assert.Equal(1, Count("Exit door plays clip4"));
		Assert.True(level.Player.iswin);
		level.Death.enabled = true;
		Host.Frame();
		Assert.Equal(3, Host.levelLoaded);
	}

	[Fact]
	public void DoorOpensWhenUnlockedAndSwingsShutWhenReleasedOrLeft() {
		Level level = new Level();
		Transform door = level.Door.transform;
		Host.TriggerEnter(level.Door.gameObject, level.Body);
		Host.HoldMouse(true);
		Host.Frames(45);
		Assert.Equal(3, Count("Door plays locked"));
		Assert.Equal(0, door.eulerAngles.z);

		level.Player.ItemNumber = level.Door.m_nMyNumber;
		Host.Frames(25);
		Assert.InRange(door.eulerAngles.z, 90, 97);
		Release();
		Host.Frames(15);
		Assert.InRange(door.eulerAngles.z, -10, 3);
		Host.Frames(25);
		Host.TriggerExit(level.Door.gameObject, level.Body);
		Host.Frames(15);
		Assert.InRange(door.eulerAngles.z, -10, 3);
	}

	[Fact]
	public void DeathScreenTurnsRedThenClearsForTheNextDeath() {
		Level level = new Level();
		GameObject white = level.Death.WhiteScreen;
		Host.Frame();
		for (int death = 0; death < 2; death++) {
			level.Player.isDead = true;
			Host.Frames(299);
			Assert.True(white.activeSelf);
			Assert.InRange(white.GetComponent<Image>().color.r, 0.95f, 1);
			Host.Frames(40);
			Assert.InRange(white.GetComponent<Image>().color.r, 0, 0.9f);
			Assert.True(level.Player.isDead);
			Host.Frames(30);
			Assert.False(white.activeSelf);
			Assert.False(level.Player.isDead);
		}
	}

	[Fact]
	public void FallFadesOutAndLoadsSceneTwo() {
		Level level = new Level();
		Host.Frame();
		Host.TriggerEnter(level.Fall.gameObject, level.Body);
		Assert.Equal(-1, Host.levelLoaded);
		Host.Frames(30);
		Assert.Equal(2, Host.levelLoaded);
		Assert.InRange(level.Fade.img.material.color.a, 0.95f, 1);
	}

	[Fact]
	public void SplatSoundsOnTheFirstEntryOnly() {
		Level level = new Level();
		Host.TriggerEnter(level.Splat.gameObject, level.Body);
		Host.TriggerEnter(level.Splat.gameObject, level.Body);
		Assert.Equal(1, Count("Splat plays splat"));
	}

	// BaseObject's rules for the objects held at: only in range, and each hold counts from zero.
	[Fact]
	public void HoldsCountOnlyInRangeAndFromZeroAfterRelease() {
		Level level = new Level();
		Hold(level.Machine, 4);
		Host.TriggerEnter(level.Machine.gameObject, level.Body);
		Hold(level.Machine, 0.6f);
		Release();
		Hold(level.Machine, 0.6f);
		Host.TriggerExit(level.Machine.gameObject, level.Body);
		Hold(level.Machine, 4);
		Assert.Equal(0, Count("Vending machine plays"));
		Assert.False(level.Player.isDead);
	}

	[Fact]
	public void BadPathsStepUpToTheDeathAndResetOnRelease() {
		Level level = new Level();
		Animator machine = level.Machine.GetComponent<Animator>();
		Host.TriggerEnter(level.Machine.gameObject, level.Body);
		Hold(level.Machine, 1.5f);
		Assert.Equal(1, machine.GetInteger("IntState"));
		Assert.True(Count("Vending machine plays clip2") > 0);
		Hold(level.Machine, 1);
		Assert.Equal(2, machine.GetInteger("IntState"));
		Assert.False(level.Player.isDead);
		Hold(level.Machine, 1);
		Assert.Equal(3, machine.GetInteger("IntState"));
		Assert.Equal(1, Count("Vending machine plays clip3"));
		Assert.True(level.Player.isDead);
		Release();
		Assert.Equal(0, machine.GetInteger("IntState"));
		Host.TriggerExit(level.Machine.gameObject, level.Body);

		level.Player.isDead = false;
		Animator rat = level.Rat.animR;
		Host.TriggerEnter(level.Rat.gameObject, level.Body);
		Hold(level.Rat, 1.5f);
		Assert.Equal(3, rat.GetInteger("IntState"));
		Assert.Equal(1, Count("Rat plays clip2"));
		Hold(level.Rat, 1);
		Assert.Equal(2, Count("Rat plays clip2"));
		Assert.False(level.Player.isDead);
		Hold(level.Rat, 2);
		Assert.Equal(1, Count("Rat plays clip1"));
		Assert.Equal(4, rat.GetInteger("IntState"));
		Assert.True(level.Player.isDead);
		Release();
		Assert.Equal(1, rat.GetInteger("IntState"));
		Hold(level.Rat, 1.5f);
		Assert.Equal(3, Count("Rat plays clip2"));
	}
}
