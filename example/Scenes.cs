// The game's scenes, built from the scripts in src/ with the values a designer would set in Unity's
// Inspector, as Unity would load them: 0 the main menu, 1 the level, 3 the credits.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static T Add<T>(string name, string tag = "Untagged") where T : Component, new() {
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		return gameObject.AddComponent<T>();
	}

	// A full-screen Image and the ScreenFade that fades it.
	public static ScreenFade Fade() {
		ScreenFade fade = Add<ScreenFade>("Screen fade");
		fade.img = fade.gameObject.AddComponent<Image>();
		return fade;
	}

	// A hold-to-interact object with its sound source and clips.
	public static T Station<T>(string name, int goodNum) where T : BaseObject, new() {
		T station = Add<T>(name);
		station.gameObject.AddComponent<AudioSource>();
		station.myGoodNum = goodNum;
		station.m_fHoldTime = 1;
		station.clip1 = new AudioClip("clip1");
		station.clip2 = new AudioClip("clip2");
		station.clip3 = new AudioClip("clip3");
		return station;
	}

	public static Credits Credits() {
		Host.NewScene();
		Credits credits = Add<Credits>("Credits");
		credits.CreditImg = Add<Image>("Credit image").gameObject;
		credits.SpeedMod = 0.05f;
		credits.repeatPos = 90;
		return credits;
	}
}

public class Menu {
	public ScreenFade Fade;
	public MenuButtonAction Buttons;
	public Light Light;

	public Menu() {
		Host.NewScene();
		Fade = Scenes.Fade();
		Buttons = Scenes.Add<MenuButtonAction>("Buttons");
		Buttons.SF = Fade;
		MenuCreepyStuff creepy = Scenes.Add<MenuCreepyStuff>("Creepy stuff");
		creepy.FlashyLight = Light = creepy.gameObject.AddComponent<Light>();
	}
}

public class Level {
	public PlayerStatus Player;
	public Collider Body;
	public GameObject Chips, Keys;
	public Jar Jar;
	public VendingMachine Machine;
	public RatScript Rat;
	public Vent Vent;
	public DoorBase Exit;
	public Door Door;
	public ScreenFade Fade;
	public DeathScreen Death;
	public PlayerFall Fall;
	public Splat Splat;

	public Level() {
		Host.NewScene();
		Player = Scenes.Add<PlayerStatus>("Player", "Player");
		Player.gameObject.AddComponent<CharacterMotor>();
		Body = Player.gameObject.AddComponent<Collider>();
		Player.gameObject.AddComponent<AudioSource>().clip = new AudioClip("footsteps");
		Player.gameObject.AddComponent<Footsteps>();
		for (int i = 0; i < 17; i++)
			new GameObject("Coin").tag = "Coins";
		Chips = new GameObject("Chips");
		Chips.tag = "Chips";
		Keys = new GameObject("Keys");
		Keys.tag = "Keys";

		Jar = Scenes.Station<Jar>("Jar", 0);
		Machine = Scenes.Station<VendingMachine>("Vending machine", 1);
		Machine.animVMachine = Machine.gameObject;
		Machine.gameObject.AddComponent<Animator>();
		Rat = Scenes.Station<RatScript>("Rat", 3);
		Rat.animRat = Rat.gameObject;
		Rat.animR = Rat.gameObject.AddComponent<Animator>();
		Rat.chip1 = new GameObject("Chip");
		Rat.chip1.SetActive(false);
		Vent = Scenes.Station<Vent>("Vent", 0);
		Vent.Rigid = Scenes.Add<Rigidbody>("Vent cover").gameObject;
		Exit = Scenes.Station<DoorBase>("Exit door", 4);
		Exit.animR = Rat.animR;
		Exit.clip4 = new AudioClip("clip4");
		Door = Scenes.Add<Door>("Door");
		Door.gameObject.AddComponent<AudioSource>();
		Door.m_nMyNumber = 1;
		Door.LockedSound = new AudioClip("locked");

		Fade = Scenes.Fade();
		Exit.SF = Fade;
		Death = Scenes.Add<DeathScreen>("Death screen");
		Image white = Scenes.Add<Image>("White screen");
		white.color = Color.clear;
		Death.WhiteScreen = white.gameObject;
		Death.WhiteScreen.SetActive(false);
		Fall = Scenes.Add<PlayerFall>("Fall");
		Fall.SF = Fade;
		Splat = Scenes.Add<Splat>("Splat");
		Splat.gameObject.AddComponent<AudioSource>();
		Splat.splat = new AudioClip("splat");
	}
}
