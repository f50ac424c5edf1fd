// The example host's levels, built in code in place of the engine's scene files: the objects that
// each level's scripts look up by name, tag or field. Art is a blank placeholder: named animation
// clips, silent sound sources and textures that are rectangles on a 480 x 320 screen.
using UnityEngine;

/// <summary>
/// Builds each level's objects in code when the host loads a level: Build matches the level name
/// and calls that level's builder, and the helpers below create the objects. Each helper makes a
/// new GameObject, which joins Engine.objects at once, adds a component or sets a position, and
/// returns the object so the caller can tag it or wire its fields. Scripts are only attached here;
/// their Awake, Start and Update run later, in Engine.Step.
/// </summary>
public static class Scenes {

	/// <summary>Builds the named level; a name it doesn't know gives an empty scene.</summary>
	public static void Build (string level) {
		if (level == "Tennis Menu") Menu();
		// The checks are not exclusive, and a name with the longer prefix passes both: "Tennis
		// Single Serve0" builds a match where the AI serves, and "Tennis Single Serve1" one where
		// the player serves.
		if (level.StartsWith("Tennis Single Serve")) Single(level.StartsWith("Tennis Single Serve0"));
		if (level == "Tennis Connection") {
			new GameObject("Connect");
			Back().AddComponent<Arrownetwork>().EMTransition = Transition();
		}
		if (level == "Tennis Network") {
			new GameObject("Connect");
			new GameObject("Avatar").AddComponent<AvatarControl>();
			Back().AddComponent<Arrownetwork1>().EMTransition = Transition();
		}
		if (level == "Tennis Options") Back().AddComponent<Arrowopt>().EMTransition = Transition();
	}

	static void Menu () {
		Texture("Arrow", 400, 20, 60, 40).AddComponent<Arrow>();
		Texture("Arrowtour", 400, 80, 60, 40).AddComponent<Arrowtour>();
		Texture("New Game", 140, 200, 200, 40);
		Texture("Continue", 140, 140, 200, 40);
		Texture("Game1", 140, 80, 200, 40);
		Sound("Single").audio.Play();
		Sound("Main Camera");
	}

	/// <summary>A single match: the player near z = 12, the net at z = 0, the AI at z = -12.</summary>
	static void Single (bool aiServes) {
		JoystickCircle pad = Texture("Pad", 20, 20, 100, 100).AddComponent<JoystickCircle>();
		Texture("Shot", 380, 20, 80, 80).AddComponent<Joystick1>();
		// The bar starts at width 0, which shows as empty; EnergyBar sets its width to
		// EnergyBar.valuer each frame.
		GameObject bar = Texture("Powerbar", 190, 290, 0, 10);
		bar.tag = "Powerbar";
		bar.AddComponent<EnergyBar>();

		// The ball starts at the server's end: z = -12 beside the AI when the AI serves, otherwise
		// z = 12 beside the player.
		GameObject ball = Place("Ball", 1945, 1, aiServes ? -12 : 12);
		ball.tag = "Ball";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>();
		GameObject net = Place("Net", 1945, 0, 0);

		Model("Male00", "run", "runright", "runleft", "runback", "idle", "forehand1", "backhand1", "forehand2", "backhand2",
			"volleyfor1", "volleyback1", "volleyfor2", "volleyback2", "serve2").tag = "Male00";
		GameObject player = Place("Player", 1945, 0, 12);
		player.AddComponent<CharacterController>();
		player.AddComponent<AudioSource>();
		// Only one side's serve script runs: Servizio here when the player serves, or Servizio0 on
		// the AI otherwise.
		player.AddComponent<Servizio>().enabled = !aiServes;
		Charge1 charge = player.AddComponent<Charge1>();
		charge.moveTouchPad = pad;
		charge.netcollider = net;
		charge.ball = ball;

		GameObject ai = Place("AI", 1945, 0, -12);
		ai.AddComponent<SphereCollider>();
		ai.AddComponent<AudioSource>();
		AI opponent = ai.AddComponent<AI>();
		opponent.target = ball;
		opponent.Male01 = Model("Male01", "esultanza", "run", "idle", "forehand1", "backhand1", "forehand2", "backhand2");
		opponent.cube = Place("Cube", 1945, 0, -12);
		if (aiServes) ai.AddComponent<Servizio0>();

		Place("Dentro0", 1945, 0, 6).AddComponent<Dentro0>();
		Place("Dentro1", 1945, 0, -6).AddComponent<Dentro1>();
		GameObject box = Place("InS", 1945, 0, -4);
		box.tag = "InS";
		// The service box counts only while the player serves.
		box.AddComponent<DentroS>().enabled = !aiServes;

		Back().AddComponent<Arrow1pl>().EMTransition = Transition();
		GameObject music = Sound("Music");
		music.tag = "audio";
		music.audio.Play();
	}

	static GameObject Texture (string name, float x, float y, float width, float height) {
		GameObject texture = new GameObject(name);
		// HitTest reads this same rectangle, so the numbers here are also each button's touch area
		// in screen pixels.
		texture.AddComponent<GUITexture>().pixelInset = new Rect(x, y, width, height);
		return texture;
	}

	static GameObject Sound (string name) {
		GameObject sound = new GameObject(name);
		sound.AddComponent<AudioSource>();
		return sound;
	}

	static GameObject Place (string name, float x, float y, float z) {
		GameObject placed = new GameObject(name);
		placed.transform.position = new Vector3(x, y, z);
		return placed;
	}

	static GameObject Model (string name, params string[] clips) {
		GameObject model = new GameObject(name);
		Animation animation = model.AddComponent<Animation>();
		foreach (string clip in clips) animation.AddClip(clip);
		return model;
	}

	static GameObject Back () { return Texture("Back", 10, 280, 40, 30); }

	static GameObject Transition () {
		GameObject transition = Texture("Transition", 0, 0, 480, 320);
		// While inactive, it is skipped by Find and FindWithTag, and Engine.Step runs none of its
		// scripts.
		transition.SetActive(false);
		return transition;
	}
}
