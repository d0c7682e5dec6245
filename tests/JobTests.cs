/*
 * Plays the example's game through text commands (taps, drags, axis moves and waits) sent to
 * Program.Run, then checks the output lines it returns and the state left in Engine.scene and in
 * statics such as fireBullet and GameControl. Every test begins with Program.Start, usually
 * through Menu or Round, so each one starts from the splash. The helpers find objects by their
 * scene names, so renaming an object in the scene breaks these tests at the lookup.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static System.FormattableString;

// The scripts share statics and the engine's one scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>One test for each job in ../shared/jobs.md, then the rules they rest on, through the example's scenes.</summary>
public class JobTests
{
	/// <summary>
	/// These are the three result objects; filtering them through Shown checks that exactly one
	/// result is visible.
	/// </summary>
	static readonly string[] Pops = { "hit", "miss", "head hit" };

	/// <summary>
	/// Each line goes to Program.Run, and the outputs are joined in order, so one assertion sees
	/// every sound, scene load and log line. Calling it with no lines returns "".
	/// </summary>
	static string Run(params string[] lines) => string.Concat(lines.Select(Program.Run));
	/// <summary>
	/// First throws when no object has this name, so a missing object fails the test here instead
	/// of giving null.
	/// </summary>
	static GameObject Obj(string name) => Engine.scene.First(g => g.name == name);
	/// <summary>
	/// activeInHierarchy is false under an inactive parent, so a child of a hidden panel counts as
	/// hidden.
	/// </summary>
	static bool Shown(string name) => Obj(name).activeInHierarchy;
	static GameObject[] Bullets() => Engine.scene.Where(g => g.name == "bullet(Clone)").ToArray();
	/// <summary>
	/// Single throws on zero or two matches, so every call also checks that exactly one target is
	/// active.
	/// </summary>
	static GameObject ShownTarget() => Engine.scene.Single(g => g.name.StartsWith("target ") && g.activeSelf);
	/// <summary>The shown target's head or body, or the hurdle.</summary>
	static Vector3 Part(string name) => Engine.scene.First(g => g.name == name && g.activeInHierarchy).transform.position;

	static void Menu()
	{
		Program.Start();
		// SplashEndsIntoTheMenu shows that 3.5 s is enough for the splash to give way to the menu.
		Run("wait 3.5");
	}

	/// <summary>The round started and 0.4 s gone, so the tap on play no longer counts toward a double tap.</summary>
	static void Round()
	{
		Menu();
		// On the menu, "tap 0 2" is play, which loads scene main; on the play screen, "tap 0 0" is
		// start.
		Run("tap 0 2", "tap 0 0", "wait 0.4");
	}

	/// <summary>
	/// The crosshair moves by the drag's offset. A drag from (0.2, 3.1) to (2.2, 3.6) moves it from
	/// (0, 3) to (2, 3.5). Starting the drag at the crosshair's own position therefore lands it on
	/// `at`.
	/// </summary>
	static string Aim(Vector3 at)
	{
		var p = Obj("target-red").transform.position;
		// Invariant keeps a dot as the decimal separator, whatever the machine's culture.
		return Run(Invariant($"drag {p.x} {p.y} {at.x} {at.y}"), "wait 0.4");
	}

	/// <summary>
	/// Two taps at one spot with no wait between them make a double tap, which fires one bullet.
	/// </summary>
	static string Fire() => Run("tap 6 -4", "tap 6 -4");

	/// <summary>
	/// Only x and y are compared, and both ends of the range count as inside.
	/// </summary>
	static void AssertNear(Vector3 expected, Vector3 actual, float within)
	{
		Assert.InRange(actual.x, expected.x - within, expected.x + within);
		Assert.InRange(actual.y, expected.y - within, expected.y + within);
	}

	[Fact]
	public void SplashEndsIntoTheMenu()
	{
		Assert.Equal("scene: main1\n", Program.Start());
		Assert.True(Shown("splash"));
		Assert.False(Shown("menu"));
		Assert.StartsWith("sound: mock\nsound: hit\nsound: splash\n", Run("wait 3.5"));
		Assert.False(Shown("splash"));
		Assert.True(Shown("background") && Shown("menu"));
	}

	[Fact]
	public void PlayLoadsTheGameAndEmptySpaceDoesNothing()
	{
		Menu();
		// A tap on empty menu space produces no output at all.
		Assert.Equal("", Run("tap 5 5"));
		Assert.Equal("sound: pmusic\nsound: bmusic\nscene: main\n", Run("tap 0 2"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void MoreGamesPanelReplacesTheMenu()
	{
		Menu();
		Run("tap 0 0");
		Assert.True(Shown("more games"));
		Assert.False(Shown("menu"));
		Run("tap 6 4");
		Assert.False(Shown("more games"));
		Assert.True(Shown("menu"));
	}

	[Theory]
	[InlineData(-4.5f, "jet", "GalaxyJetFighter&")]
	[InlineData(-1.5f, "tery", "terryfish&")]
	[InlineData(1.5f, "fairy", "fairyjunglefly&")]
	[InlineData(4.5f, "fast", "com.example.games&")]
	public void MoreGamesLinksPlayTheirSoundAndOpenTheirPage(float x, string sound, string page)
	{
		Menu();
		Run("tap 0 0");
		string seen = Run(Invariant($"tap {x} 0"));
		Assert.StartsWith("sound: " + sound + "\nurl: ", seen);
		Assert.Contains(page, seen);
	}

	[Fact]
	public void ExitPopupClosesOrQuits()
	{
		Menu();
		// Both close buttons are tried in turn, and each must bring the menu back so the next pass
		// can reopen the popup.
		foreach (var close in new[] { "tap 2 0", "tap 6 4" })
		{
			Run("tap 0 -2");
			Assert.True(Shown("exit popup"));
			Assert.False(Shown("menu"));
			Run(close);
			Assert.False(Shown("exit popup"));
			Assert.True(Shown("menu"));
		}
		Run("tap 0 -2");
		Assert.EndsWith("quit\n", Run("tap -2 0"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayButtonStartsTheRoundAt60()
	{
		Menu();
		Run("tap 0 2", "tap 0 0");
		Assert.False(Shown("play screen"));
		Assert.True(Shown("main") && Shown("pause") && Shown("timer"));
		// The label has two spaces before the number.
		Assert.Equal("Time Left:  60", Obj("timer").GetComponent<Text>().text);
	}

	[Fact]
	public void CrosshairMovesWithTheFinger()
	{
		Round();
		Run("drag 0.2 3.1 2.2 3.6");
		AssertNear(new Vector3(2, 3.5f, 0), Obj("target-red").transform.position, 0.001f);
		Assert.False(Shown("start help"));
	}

	[Theory]
	[InlineData(8f, 3f, 7.8f, 3f)]
	[InlineData(-8f, 3f, -7.8f, 3f)]
	[InlineData(0f, 5f, 0f, 4.8f)]
	[InlineData(0f, -5f, 0f, -4.8f)]
	public void CrosshairIsPushedBackInsideItsLimits(float x, float y, float pushedX, float pushedY)
	{
		Round();
		// The drag starts at the crosshair's start, (0, 3). It is pushed back 0.2 at once, so x =
		// 8 becomes 7.8. After a second, it sits within the narrower range checked below.
		Run(Invariant($"drag 0 3 {x} {y}"));
		AssertNear(new Vector3(pushedX, pushedY, 0), Obj("target-red").transform.position, 0.001f);
		Run("wait 1");
		var p = Obj("target-red").transform.position;
		Assert.InRange(p.x, -7f, 7f);
		Assert.InRange(p.y, -3.5f, 4f);
	}

	[Fact]
	public void AxesTurnTheGunWithinItsLimits()
	{
		Round();
		// Holding both axes for 3 s drives the gun to its rotation limits, and reversing both
		// drives it to the opposite limits.
		Assert.Contains("gun: turned to (0.0, -130.0, 35.0)", Run("axis Vertical 1", "axis Horizontal -1", "wait 3"));
		Assert.Contains("gun: turned to (0.0, -30.0, -5.0)", Run("axis Vertical -1", "axis Horizontal 1", "wait 3"));
	}

	[Fact]
	public void DoubleTapFiresOneBulletFromTheGun()
	{
		Round();
		// The first shot hides "ammo 1" but leaves "ammo 2", so the icons go out in order from 1.
		Assert.Contains("bullet(Clone): appears at (0.0, -4.0, -10.0)", Fire());
		Assert.Single(Bullets());
		Assert.False(Shown("ammo 1"));
		Assert.True(Shown("ammo 2"));
	}

	[Fact]
	public void SingleTapsFireNothingAndASeventhShotDoesNotGo()
	{
		Round();
		Run("tap 6 -4", "wait 0.4", "tap 6 -4", "wait 0.4");
		Assert.Empty(Bullets());
		// Seven double taps leave six bullets and no ammo icon active, so the seventh fires
		// nothing.
		for (int k = 0; k < 7; k++)
			Fire();
		Assert.Equal(6, Bullets().Length);
		Assert.DoesNotContain(Engine.scene, g => g.name.StartsWith("ammo ") && g.activeSelf);
	}

	[Theory]
	[InlineData("head", "head hit")]
	[InlineData("body", "hit")]
	[InlineData("hurdle", "miss")]
	public void ShotAtTheCrosshairShowsItsResultPulsing(string part, string pop)
	{
		Round();
		// Part reads the part on the target that is shown, and the splash must land within 0.3 of
		// it.
		var at = Part(part);
		Aim(at);
		Fire();
		Run("wait 0.7");
		Assert.Equal(new[] { pop }, Pops.Where(Shown));
		AssertNear(at, Obj("impact splash(Clone)").transform.position, 0.3f);
		// The query is lazy and runs once, when Distinct enumerates it. Each sample waits 0.03 s
		// before reading the scale, so eight samples cover 0.24 s.
		var scales = Enumerable.Range(0, 8).Select(_ => Run("wait 0.03") + Obj(pop).transform.localScale.x);
		Assert.True(scales.Distinct().Count() > 1);
	}

	[Fact]
	public void OnlyOneResultShowsUntilTheSplashEnds()
	{
		Round();
		Vector3 body = Part("body"), head = Part("head");
		Aim(body);
		Fire();
		Run("wait 0.7");
		Aim(head);
		// The head shot comes while the body hit still shows. It spends a bullet, since "ammo 2"
		// goes out, but it neither reloads nor changes the result.
		string seen = Fire() + Run("wait 0.7");
		Assert.DoesNotContain("sound: reload", seen);
		Assert.Equal(new[] { "hit" }, Pops.Where(Shown));
		Assert.False(Shown("ammo 2"));
		Run("wait 2");
		Assert.DoesNotContain(Pops, Shown);
	}

	[Fact]
	public void HeadHitReloadsSixShots()
	{
		Round();
		Aim(Part("head"));
		Assert.Contains("sound: reload", Fire() + Run("wait 0.7"));
		Assert.True(Enumerable.Range(1, 6).All(k => Shown("ammo " + k)));
		// The reload sets the count back to zero, so six more shots bring shotsFired to exactly 6.
		Aim(new Vector3(0, 3, 0));
		for (int k = 0; k < 6; k++)
			Fire();
		Assert.Equal(6, fireBullet.shotsFired);
		Assert.False(Shown("ammo 6"));
	}

	[Fact]
	public void ImpactSplashPlaysThenEndsTheResult()
	{
		Round();
		Aim(Part("body"));
		Assert.Contains("sound: hit\nsound: splash\n", Fire() + Run("wait 0.7"));
		// The flag is false while the result shows. It becomes true again once the splash removes
		// itself, within 2 s.
		Assert.False(GameControl.isAnimationRunning);
		Run("wait 2");
		Assert.DoesNotContain(Engine.scene, g => g.name == "impact splash(Clone)");
		Assert.False(Shown("hit"));
		Assert.True(GameControl.isAnimationRunning);
	}

	[Fact]
	public void TargetsSwapAtRandomWhenTheirAnimationEnds()
	{
		Round();
		var shown = new HashSet<GameObject>();
		// Eight samples 3 s apart cover 24 s of random swaps, so at least two different targets
		// should appear.
		for (int k = 0; k < 8; k++)
		{
			shown.Add(ShownTarget());
			Run("wait 3");
		}
		Assert.True(shown.Count > 1);
	}

	[Fact]
	public void TargetsDoNotSwapWhileAHitShows()
	{
		Round();
		var target = ShownTarget();
		Aim(Part("body"));
		Fire();
		// The hit shows from about 1.7 s into the round for the splash's 2 s; the target's animation ends at 3 s.
		Run("wait 2");
		Assert.True(Shown("hit"));
		Assert.True(GameControl.isspawn);
		Assert.Same(target, ShownTarget());
		// One second later, the hit has ended and isspawn is cleared.
		Run("wait 1");
		Assert.False(GameControl.isspawn);
	}

	[Fact]
	public void TimerCountsDownToGameOver()
	{
		Round();
		Assert.Contains("timer: reads \"Time Left:  59\"", Run("wait 1"));
		// After 59 s in total, the game is not over yet; at 60 s, game over shows and hides main
		// and pause.
		Run("wait 58");
		Assert.False(Shown("game over"));
		Run("wait 1");
		Assert.True(Shown("game over"));
		Assert.False(Shown("main") || Shown("pause"));
	}

	[Fact]
	public void GameEndsThreeSecondsAfterTheSixthShot()
	{
		Round();
		var hurdle = Part("hurdle");
		Aim(hurdle);
		for (int k = 0; k < 5; k++)
			Fire();
		Run("wait 2.5");
		// A sixth shot at a head reloads within its 3 s, and the next sixth shot has its full 3 s again.
		Aim(Part("head"));
		Fire();
		// Double taps while it flies, with no ammo left, fire nothing, then or after the reload.
		Assert.DoesNotContain("bullet(Clone): appears", Fire() + Fire() + Run("wait 1"));
		Aim(hurdle);
		for (int k = 0; k < 6; k++)
			Fire();
		// After the head-shot reload, these six shots count up from zero to 6.
		Assert.Equal(6, fireBullet.shotsFired);
		// Game over comes between 2.8 s and 3.1 s after the sixth shot.
		Run("wait 2.8");
		Assert.False(Shown("game over"));
		Run("wait 0.3");
		Assert.True(Shown("game over"));
		Assert.False(Shown("timer") || Shown("pause"));
	}

	[Fact]
	public void PauseStopsTimeUntilResume()
	{
		Round();
		Fire();
		// "tap 7 4" is pause. With timeScale at 0, the 5 s wait below produces no output.
		Run("tap 7 4");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Shown("pause popup"));
		Assert.False(Shown("target-red") || Shown("fire") || Shown("hitmiss"));
		Assert.Equal("", Run("wait 5"));
		Run("tap 0 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Shown("pause popup"));
		Assert.True(Shown("target-red") && Shown("fire") && Shown("hitmiss"));
	}

	[Fact]
	public void ReplayLoadsTheGameAfresh()
	{
		Round();
		Run("wait 61");
		// On the game-over screen, "tap -2 0" replays by reloading scene main, which opens on the
		// play screen.
		Assert.EndsWith("scene: main\n", Run("tap -2 0"));
		Assert.True(Shown("play screen"));
		Assert.False(Shown("main"));
		Run("tap 0 0", "wait 0.5", "tap 7 4");
		// Replay from the pause popup also sets timeScale back to 1 after the pause set it to 0.
		Assert.EndsWith("scene: main\n", Run("tap 2 -1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Shown("play screen"));
	}

	[Fact]
	public void HomeLoadsTheHomeScreenWithTheTimerAt60()
	{
		Round();
		Run("wait 61");
		// Going home loads main1 and resets timeleft to 60, and going home from the pause popup
		// does the same.
		Assert.EndsWith("scene: main1\n", Run("tap 2 0"));
		Assert.Equal(60f, fireBullet.timeleft);
		Run("wait 3.5", "tap 0 2", "tap 0 0", "wait 0.5", "tap 7 4");
		Assert.EndsWith("scene: main1\n", Run("tap -2 -1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(60f, fireBullet.timeleft);
	}
}
