// The host's part for the scripts in src/, on the stand-in engine in stubs/UnityEngine: it builds the two
// scenes from the scripts (each object a blank box, the art not being here), runs the frames at 30 a second
// and takes typed commands from standard input, printing what a player would have seen and heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const string Usage = "usage: tap X Y | drag X1 Y1 X2 Y2 | wait SECONDS | axis NAME VALUE\n";

	public static void Main()
	{
		Console.Write(Start());
		string line;
		// The loop ends at the end of input or once Engine.quit is set, as Application.Quit does
		// when a script calls it.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Console.Write(Run(line));
	}

	/// <summary>Registers the scenes in build order and loads the first.</summary>
	public static string Start()
	{
		Engine.Play(("main1", Home), ("main", Game));
		// Play has just logged "scene: main1", so Report prints only that line and does not list
		// each new object as appearing.
		return Report(new Dictionary<GameObject, string[]>());
	}

	public static string Run(string line)
	{
		// This snapshot is what Report compares against. Objects made during the frames have no
		// entry, so they are reported as appearing.
		var before = Engine.scene.ToDictionary(g => g, State);
		var w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		// A word that is not a number becomes NaN and does not throw; "axis Horizontal 1" gives n
		// = {NaN, 1}.
		var n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		// The key is the word plus its count of arguments, so "tap 3 4" becomes "tap 2", while
		// "tap 3" falls to Usage.
		string command = w.Length == 0 ? "" : w[0] + " " + n.Length;
		// An axis's first argument is its name, so its NaN is skipped; any other NaN sends the
		// command to Usage.
		if (n.Skip(command == "axis 2" ? 1 : 0).Any(float.IsNaN))
			command = "";
		switch (command)
		{
			// One pressed frame and then one released frame at the same point, so the engine sees
			// the button go down and then up.
			case "tap 2":
				Step(true, n[0], n[1]);
				Step(false, n[0], n[1]);
				break;
			case "drag 4":
				// Six pressed frames step from start to end in fifths: "drag 0 0 10 0" presses at
				// x 0, 2, 4, 6, 8 and 10, then releases at 10.
				for (int f = 0; f <= 5; f++)
					Step(true, n[0] + (n[2] - n[0]) * f / 5, n[1] + (n[3] - n[1]) * f / 5);
				Step(false, n[2], n[3]);
				break;
			case "wait 1":
				// Seconds times 30, rounded: "wait 1.5" runs 45 unpressed frames with the pointer
				// kept where it was, and zero or less runs none.
				for (int f = 0; f < Math.Round(n[0] * 30); f++)
					Step(false, Input.mousePosition.x, Input.mousePosition.y);
				break;
			case "axis 2":
				// No frame runs here, so the value takes effect on the next tap, drag or wait.
				Input.axes[w[1]] = n[1];
				break;
			default:
				return Usage;
		}
		return Report(before);
	}

	static void Step(bool press, float x, float y)
	{
		// Once a script quits, the rest of the command's frames are dropped.
		if (!Engine.quit)
			Engine.Frame(1f / 30, press, new Vector3(x, y, 0));
	}

	/// <summary>
	/// The four entries keep a fixed order because Report compares them by index. An object without
	/// a Text always has "" in the last slot, so it never shows as rewritten.
	/// </summary>
	static string[] State(GameObject g)
	{
		var text = g.GetComponent<Text>();
		return new[] { g.activeSelf ? "shown" : "hidden", "moved to " + g.transform.position,
			"turned to " + g.transform.localEulerAngles, text == null ? "" : "reads \"" + text.text + "\"" };
	}

	/// <summary>What was played, opened or loaded, then each object shown, hidden, moved, turned, rewritten, made or gone.</summary>
	static string Report(Dictionary<GameObject, string[]> before)
	{
		var o = new StringBuilder();
		foreach (var l in Engine.log)
			o.AppendLine(l);
		// A load replaces every object, so the log's scene line stands in for listing all the old
		// objects as gone and all the new ones as appearing.
		bool loaded = Engine.log.Any(l => l.StartsWith("scene: "));
		// The log is cleared so the next report does not repeat these lines.
		Engine.log.Clear();
		if (loaded)
			return o.ToString();
		foreach (var g in Engine.scene)
		{
			var now = State(g);
			// An object with no entry was made during the frames, such as an instantiated clone.
			if (!before.TryGetValue(g, out var was))
				o.AppendLine(g.name + ": appears at " + g.transform.position);
			else
				for (int i = 0; i < now.Length; i++)
					if (now[i] != was[i])
						o.AppendLine(g.name + ": " + now[i]);
		}
		// Objects destroyed at the end of a frame are in the snapshot but no longer in the scene.
		foreach (var g in before.Keys.Except(Engine.scene))
			o.AppendLine(g.name + ": gone");
		return o.ToString();
	}

	static GameObject Box(string name, GameObject parent, float x = 0, float y = 0, float z = 0, float w = 1, float h = 1)
	{
		var g = new GameObject(name);
		// The parent only decides whether the child is active. Positions stay in world coordinates
		// and are not relative to the parent.
		g.transform.parent = parent?.transform;
		g.transform.position = new Vector3(x, y, z);
		// The scale is also the collider box's size; its depth stays 1.
		g.transform.localScale = new Vector3(w, h, 1);
		return g;
	}

	static GameObject Hidden(GameObject g)
	{
		g.SetActive(false);
		return g;
	}

	static GameObject Collide(GameObject g, string tag)
	{
		// The collider is the box given by the object's position plus and minus half its scale.
		g.AddComponent<Collider>();
		g.tag = tag;
		return g;
	}

	/// <summary>A button on the screen's front layer, in front of the play field.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y) => Collide(Box(name, parent, x, y, -15, 2, 1), "Untagged");

	/// <summary>
	/// Each sound gets an object of its own, because AudioSource.Play logs the name of the object
	/// it sits on.
	/// </summary>
	static AudioSource Sound(string name) => new GameObject(name).AddComponent<AudioSource>();

	/// <summary>A prefab: kept out of the scene until it is instantiated.</summary>
	static GameObject Prefab(string name, float size)
	{
		var g = Box(name, null, 0, 0, 0, size, size);
		// Taken out of the scene right after it is made, so it gets no frames, collisions or
		// clicks; Instantiate puts clones back in.
		Engine.scene.Remove(g);
		return g;
	}

	static void Events(GameObject g, float length, bool loop, params (float, string)[] events)
	{
		var a = g.AddComponent<AnimationEvents>();
		a.length = length;
		a.loop = loop;
		a.events = events;
	}

	/// <summary>Scene "main1", the home screen: the splash, then the menu, the more-games panel and the exit popup.</summary>
	static void Home()
	{
		var splash = Box("splash", null).AddComponent<SplashStop>();
		var touch = Box("gui touch", null).AddComponent<GuiTouch>();
		// At z 10 it lies behind the menu's buttons, which are at z -15.
		splash.background = Hidden(Box("background", null, 0, 0, 10, 20, 10));
		// One object serves as both the splash's gui and the touch script's maingui.
		splash.gui = touch.maingui = Hidden(Box("menu", null));
		// The tag is set after Button, so it overrides the "Untagged" that Button gives.
		Button("play", touch.maingui, 0, 2).tag = "play";
		Button("More", touch.maingui, 0, 0).tag = "More";
		Button("Exit", touch.maingui, 0, -2).tag = "Exit";
		touch.cross = Hidden(Box("more games", null));
		Button("Cross", touch.cross, 6, 4);
		string[] links = { "jet fighter", "terryfish", "fairy", "car7" };
		for (int k = 0; k < 4; k++)
			Button(links[k], touch.cross, -4.5f + 3 * k, 0);
		touch.popup = Hidden(Box("exit popup", null));
		Button("Yes", touch.popup, -2, 0);
		Button("NO", touch.popup, 2, 0);
		Button("Cross 1", touch.popup, 6, 4);
		splash.mock = Sound("mock");
		splash.hit = Sound("hit");
		splash.splash = Sound("splash");
		touch.pmusic = Sound("pmusic");
		touch.bmusic = Sound("bmusic");
		touch.more = Sound("more");
		touch.exit = Sound("exit");
		touch.yes = Sound("yes");
		touch.fast = Sound("fast");
		touch.tery = Sound("tery");
		touch.fairy = Sound("fairy");
		touch.jet = Sound("jet");
		// Runs once: the messages go at 0.5 s and 1.5 s, and StopSplash goes when scaled time
		// passes 3 s.
		Events(splash.gameObject, 3, false, (0.5f, "Istsound"), (1.5f, "Secondsound"), (3, "StopSplash"));
	}

	/// <summary>
	/// Scene "main", the game. Targets, hurdle and crosshair share the play field's depth, so a bullet meets what
	/// lies under the crosshair; the gun stands in front of it and the buttons in front of all.
	/// </summary>
	static void Game()
	{
		var play = Box("play screen", null);
		var main = Hidden(Box("main", null));
		var pause = Hidden(Button("pause", null, 7, 4));
		var popup = Hidden(Box("pause popup", null));
		var over = Hidden(Box("game over", null));
		var timer = Hidden(Box("timer", null, 0, 4.5f, -15));
		AudioSource home = Sound("home"), replay = Sound("replay");

		var start = Button("play", play, 0, 0).AddComponent<SetActive>();
		start.main = main;
		start.ply = play;
		start.pause = pause;
		start.timer = timer;
		start.plmusic = Sound("play");

		var gun = Box("gun", main, 0, -4, -10).AddComponent<MoveGun>();
		gun.transform.localEulerAngles = new Vector3(0, -30, 0);
		// At z -0.9 with depth 1, it overlaps boxes at z 0 because 0.9 < (1 + 1) / 2.
		var cursor = Box("target-red", main, 0, 3, -0.9f).AddComponent<CursorMovement>();
		cursor.leLim = Box("leLim", main, 7, 0);
		cursor.riLim = Box("riLim", main, -7, 0);
		cursor.upLim = Box("upLim", main, 0, 4);
		cursor.dnLim = Box("dnLim", main, 0, -3.5f);
		cursor.startHelp = Box("start help", main, 0, 2, -15);
		var control = Box("targets", main).AddComponent<GameControl>();
		for (int k = 0; k < 6; k++)
		{
			// The targets stand at x -6, -3.6, -1.2, 1.2, 3.6 and 6.
			float x = -6 + 2.4f * k;
			var target = control.array[k] = Hidden(Box("target " + (k + 1), control.gameObject, x));
			Collide(Box("head", target, x, 1.5f), "Head");
			Collide(Box("body", target, x, 0, 0, 1.5f, 2), "moodi");
			target.AddComponent<Destroyer>();
			// It loops, so "Call" is sent every 3 s of scaled time while the target is active.
			Events(target, 3, true, (3, "Call"));
		}
		Collide(Box("hurdle", main, 0, -2.5f, 0, 4, 1), "hurdle");
		var notify = Box("hitmiss", main).AddComponent<HitMissNotify>();
		notify.hit = Hidden(Box("hit", notify.gameObject, 0, 3.5f, -15));
		notify.miss = Hidden(Box("miss", notify.gameObject, 0, 3.5f, -15));
		notify.headHit = Hidden(Box("head hit", notify.gameObject, 0, 3.5f, -15));
		foreach (var pop in new[] { notify.hit, notify.miss, notify.headHit })
			pop.AddComponent<AnimateHitPops>();

		var bullet = Collide(Prefab("bullet", 0.3f), "Untagged").AddComponent<Collisiondetection>();
		var splash = Prefab("impact splash", 1).AddComponent<Playmusic>();
		splash.hit = Sound("hit");
		splash.splash = Sound("splash");
		splash.gameObject.AddComponent<Destroy>();
		// Runs once: Playnow goes on the first frame and DestroyGameObject after 2 s.
		Events(splash.gameObject, 2, false, (0, "Playnow"), (2, "DestroyGameObject"));
		bullet.splash = splash.gameObject;

		var fire = Button("fire", main, 6, -4).AddComponent<fireBullet>();
		fire.gun = gun.gameObject;
		fire.bult = bullet.gameObject;
		for (int k = 0; k < 6; k++)
			fire.ball[k] = Box("ammo " + (k + 1), main, -7 + 0.6f * k, -4, -15, 0.5f, 0.5f);
		fire.replay = over;
		// A Text on the timer makes State report its text changes.
		fire.timertext = timer.AddComponent<Text>();
		fire.main = main;
		fire.cursor = cursor.gameObject;
		fire.pause = pause;
		fire.timer = timer;
		fire.firemusic = Sound("fire");
		fire.gunload = Sound("reload");

		var paused = pause.AddComponent<ResumePopup>();
		paused.popup = popup;
		paused.cursor = cursor.gameObject;
		paused.fire = fire.gameObject;
		paused.hitmiss = notify.gameObject;
		paused.musicps = Sound("pause");
		var resume = Button("resume", popup, 0, 1).AddComponent<Resume>();
		resume.popup = popup;
		resume.cursor = cursor.gameObject;
		resume.fire = fire.gameObject;
		resume.hitmiss = notify.gameObject;
		resume.resmusic = Sound("resume");
		// The home and replay sounds are shared by the pause popup's buttons and the game-over
		// buttons.
		Button("pause home", popup, -2, -1).AddComponent<HomeGUo>().hmemusic = home;
		var again = Button("pause replay", popup, 2, -1).AddComponent<replay1>();
		again.main = main;
		again.popup = popup;
		again.repmus = replay;

		var restart = Button("replay", over, -2, 0).AddComponent<Replay>();
		restart.main = main;
		restart.timer = timer;
		restart.msp = replay;
		var leave = Button("home", over, 2, 0).AddComponent<Home>();
		leave.restart = over;
		leave.homemus = home;
	}
}
