// Builds levels with the example's own code and plays them on the stand-in, as the example does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// Host.log is static and outlives each test, and xUnit makes a new instance per test, so this
	/// count marks where the current test's log lines start.
	/// </summary>
	readonly int mark = Host.log.Count;

	// The scripts share statics: each test starts as the game does.
	public GameTests()
	{
		// Every public static field of the assembly holding Score is set to null, except bools,
		// which keep what earlier tests left; reflection turns null into 0 for number fields.
		foreach (Type type in typeof(Score).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
				if (field.FieldType != typeof(bool))
					field.SetValue(null, null);
		// As in Program.Main. Host.scene is not cleared here, so each test's Host.Load destroys
		// what earlier tests left, unless DontDestroyOnLoad kept it.
		Host.build = Levels.Build;
		Host.quit = false;
		Host.axes.Clear();
		Host.exceptions.Clear();
	}

	IEnumerable<string> Log { get { return Host.log.Skip(mark); } }

	/// <summary>
	/// Each command plays at least one frame through the example's own Program.Play, which also
	/// prints to the console.
	/// </summary>
	static void Play(params string[] commands)
	{
		foreach (string command in commands)
			Program.Play(command);
	}

	static GameObject Find(string name)
	{
		// Gives null when no object has that name, and the first match when several do.
		return Host.scene.Find(gameObject => gameObject.name == name);
	}

	static MonoBehaviour Script(string objectName)
	{
		// Returns the object's first script in component order, and throws if the object is
		// missing or has no script.
		return Find(objectName).components.OfType<MonoBehaviour>().First();
	}

	// Shooting

	[Theory]
	[InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6)]
	[InlineData(8), InlineData(9), InlineData(10), InlineData(11), InlineData(12)]
	[InlineData(13), InlineData(14), InlineData(15), InlineData(16), InlineData(17)]
	public void PlayerShootsScoresAndGetsANewBall(int level)
	{
		// Load runs Awake at once but not Start, so the first played frame calls Start before
		// anything else.
		Host.Load(level);
		dynamic shooter = Script("Shooter");
		Rigidbody thrown = shooter.ball1;
		// This plays two frames: Player1 is down in the first and up in the second.
		Play("press Player1", "release Player1");
		Assert.Equal(new[] { "Player1 plays aim", "Player1 plays fire", "Player1 plays idle" }, Log.Where(line => line.StartsWith("Player1")));
		Assert.True(thrown.useGravity);
		// Host.Step runs physics before Update, so a velocity a script sets during this frame is
		// read here before gravity changes it.
		Assert.Equal(6.9f, thrown.velocity.y);
		Assert.Equal(6f, thrown.velocity.z);
		// At the fixed 0.02 s step, 0.98 s is 49 frames after release, and the shooter still holds
		// the thrown ball.
		Play("wait 0.98");
		Assert.Same(thrown, (Rigidbody)shooter.ball1);
		// One frame more, 50 frames or 1 s after release: a new ball is in place, the basket has
		// counted and the thrown ball is renamed.
		Play("wait 0.02");
		Rigidbody next = shooter.ball1;
		Assert.NotSame(thrown, next);
		Assert.Same((Transform)shooter.b1Parent, next.transform.parent);
		Assert.Equal(1, Score.score);
		Assert.Contains("Hoop sounds net", Log);
		Assert.Equal("Dead Ball", thrown.gameObject.name);
		Play("wait 2.96");
		Assert.True(thrown);
		// The implicit bool operator reads false once Host destroys the ball at a frame's end,
		// which happens within the last two of 200 frames, 4 s after release.
		Play("wait 0.04");
		Assert.False(thrown);
		// Host catches the exceptions of script methods and coroutines and only prints them, so
		// the test checks the list Host keeps.
		Assert.Empty(Host.exceptions);
	}

	// The rack

	[Theory]
	[InlineData(2, 3), InlineData(3, 4), InlineData(4, 5), InlineData(5, 6), InlineData(6, 7)]
	[InlineData(8, 9), InlineData(9, 10), InlineData(10, 11), InlineData(11, 12), InlineData(12, 7)]
	[InlineData(13, 14), InlineData(14, 15), InlineData(15, 16), InlineData(16, 17), InlineData(17, 7)]
	public void SixShotsEmptyTheRackAndTheNextLevelLoads(int level, int next)
	{
		Host.Load(level);
		GameObject[] rack = ((dynamic)Script("Rack")).ball1;
		// die is static, since SetValue gets a null target, and it is set on whatever type this
		// level's Rack script has.
		Script("Rack").GetType().GetField("die").SetValue(null, 6);
		for (int i = 0; i < 6; i++)
		{
			// Each shot is four commands: press, release, one more frame, then 50 frames; after
			// shot i + 1, exactly i + 1 rack balls are destroyed.
			Play("press Player3", "release Player3", "release Player3", "wait 1");
			Assert.Equal(i + 1, rack.Count(ball => !ball));
		}
		// A seventh shot with the rack empty fires nothing, and the next level has not loaded
		// within these 92 frames but loads within 10 more.
		Play("press Player3", "release Player3", "wait 1.8");
		Assert.Equal(6, Log.Count(line => line == "Player3 plays fire"));
		Assert.DoesNotContain("loaded level " + next, Log);
		Play("wait 0.2");
		Assert.Contains("loaded level " + next, Log);
		Assert.Empty(Host.exceptions);
	}

	// The hoop

	[Fact]
	public void FlameballScoresTwo()
	{
		Host.Load(2);
		Play("");
		// The static die is set only after the first frame has run every Start; the first throw
		// then brings a Flameball clone as the next ball.
		DestroyBasketBall.die = 5;
		Play("press Player1", "release Player1", "wait 1.5");
		Assert.Equal("Flameball(Clone)", ((dynamic)Script("Shooter")).ball1.gameObject.name);
		Play("press Player1", "release Player1", "wait 1.5");
		// Two baskets make 3: one point for the plain ball and two for the flameball; afterwards
		// the hoop's count is back to 0.
		Assert.Equal(3, Score.score);
		Assert.Equal(0, ((dynamic)Script("Hoop")).count);
	}

	// Flame ball or not, after: not running with die 5; running with die 0; running with die 5.
	[Theory]
	[InlineData(2), InlineData(3), InlineData(4), InlineData(5), InlineData(6)]
	[InlineData(8), InlineData(9), InlineData(10), InlineData(11), InlineData(12)]
	[InlineData(13), InlineData(14), InlineData(15), InlineData(16), InlineData(17)]
	public void EachHoopGivesTheFlameballAfterTheFifthThrowOnly(int level)
	{
		Host.Load(level);
		dynamic hoop = Script("Hoop");
		FieldInfo die = Script("Rack").GetType().GetField("die");
		FieldInfo ball = Script("Shooter").GetType().GetField("tempBasketBall");
		bool[] flame = new bool[3];
		for (int i = 0; i < 3; i++)
		{
			// A frame with running off and die 0 comes first, so each case starts from the same
			// state before its own frame.
			hoop.running = false;
			die.SetValue(null, 0);
			Play("");
			hoop.running = i > 0;
			die.SetValue(null, i == 1 ? 0 : 5);
			Play("");
			// The field is read through reflection because the Shooter's type differs by level; it
			// must hold the hoop's own flameBall.
			flame[i] = ball.GetValue(null) == hoop.flameBall;
		}
		Assert.Equal(new[] { true, false, true }, flame);
	}

	[Fact]
	public void BonusRunEndsEndBonusTimeAfterTheFirstBasket()
	{
		Host.Load(2);
		dynamic hoop = Script("Hoop");
		Play("press Player1", "release Player1", "press Player2", "release Player2");
		// Single frames play until the first basket counts, whichever throw makes it.
		while (Score.score == 0)
			Play("");
		Play("wait 0.1");
		Assert.Equal(2, hoop.count);
		Play("wait 5.8");
		Assert.True(hoop.running);
		// Still running 5.9 s after the first basket; over by 6.1 s, with the count reset.
		Play("wait 0.2");
		Assert.Equal(0, hoop.count);
		Assert.False(hoop.running);
	}

	// The HUD

	[Fact]
	public void ScoreShowsBothScores()
	{
		// Set before loading and after the constructor cleared them; GUI.texts holds what the last
		// frame's OnGUI drew.
		Score.score = 3;
		Score.lastScore = 2;
		Host.Load(2);
		Play("");
		Assert.Contains("Score: 3", GUI.texts);
		Assert.Contains("Last Score: 2", GUI.texts);
	}

	[Fact]
	public void TimeRunsOutAndLevelSelectLoads()
	{
		Host.Load(3);
		Screen.showCursor = false;
		Play("wait 0.5");
		Assert.Contains("Time Left: 29", GUI.texts);
		// 29.1 s after the load, time is out.
		Play("wait 28.6");
		Assert.Contains("You Ran Out of Time!!!", GUI.texts);
		Play("wait 2.8");
		// At 31.9 s nothing has loaded and the cursor stays hidden; at 32.1 s level 1 is loaded
		// and the cursor is shown again.
		Assert.DoesNotContain("loaded level 1", Log);
		Assert.False(Screen.showCursor);
		Play("wait 0.2");
		Assert.Contains("loaded level 1", Log);
		Assert.True(Screen.showCursor);
	}

	[Theory]
	[InlineData(2, "Level 2"), InlineData(3, "Level 3"), InlineData(4, "Main Menu"), InlineData(8, null)]
	public void CountDownSetsTheNextLevel(int level, string next)
	{
		Host.Load(level);
		Play("");
		// Level 8 leaves the field null, as the constructor set it.
		Assert.Equal(next, NextLevel.nextLevel);
	}

	// Round over

	[Fact]
	public void RoundOverShowsTheScoreAndLoadsTheNextLevelByName()
	{
		Score.score = 5;
		NextLevel.nextLevel = "Level 3";
		Host.Load(7);
		Play("");
		Assert.Contains("Round Over", GUI.texts);
		Assert.Contains("Your total score is 5", GUI.texts);
		Assert.Contains("5", GUI.texts);
		Assert.Equal(5, Score.lastScore);
		// Program.Play takes the whole text after "click ", so a button text with a space works;
		// Host.build then gets the name as a string.
		Play("click Level 3");
		Assert.Contains("loaded level Level 3", Log);
		Assert.IsType<NewBall3>(Script("Shooter"));
	}

	[Fact]
	public void QuitEndsPlayAndRecordsTheAddress()
	{
		Host.Load(7);
		Play("click Quit");
		// Application.Quit only sets Host.quit, which ends Program.Main's loop, and OpenURL only
		// writes the address to the log.
		Assert.True(Host.quit);
		Assert.Contains("opened http://www.unitytutorials.com", Log);
	}

	// Menus

	[Fact]
	public void MainMenuStartFadesOutResetsAndLoadsLevelSelect()
	{
		Type[] racks = typeof(Score).Assembly.GetTypes().Where(type => type.GetField("die") != null).ToArray();
		Host.Load(0);
		// These are set after loading, so only the Start click can bring them back to 0.
		Score.score = 4;
		foreach (Type rack in racks)
			rack.GetField("die").SetValue(null, 3);
		fadeInFadeOut fade = (fadeInFadeOut)Find("Main Menu").GetComponent(typeof(fadeInFadeOut));
		Play("click Start");
		// Called straight after the click frame: GUI.alphas still holds that frame's alpha at
		// index 0, and this call adds a second, which must be more opaque.
		fade.OnGUI();
		Assert.True(GUI.alphas[1] > GUI.alphas[0]);
		Assert.Equal(0, Score.score);
		// One type per playing level: levels 2 to 6, 8 to 12 and 13 to 17 make 15.
		Assert.Equal(15, racks.Length);
		Assert.All(racks, rack => Assert.Equal(0, rack.GetField("die").GetValue(null)));
		Assert.Contains("loaded level 1", Log);
	}

	[Fact]
	public void SlidingMenuWidensAndStartsAgain()
	{
		Score.score = 5;
		Host.Load(7);
		string[] help = { "Use buttons 1, 2, and 3 to make each character shoot.", "The ball catches on fire for extra points!!" };
		dynamic menu = Find("Game Over").GetComponent(typeof(SlidingMenu));
		Play("");
		Assert.Empty(GUI.texts.Intersect(help));
		// The click frame, then one more frame, which draws at the new width.
		Play("click How To Play", "");
		Assert.Equal(600, menu.width);
		Assert.Equal(help, GUI.texts.Intersect(help));
		Play("click Start");
		Assert.Equal(5, Score.lastScore);
		Assert.Equal(0, Score.score);
		Assert.Contains("loaded level 1", Log);
	}

	[Theory]
	[InlineData("BEGINNER", 2), InlineData("INTERMEDIATE", 8), InlineData("EXPERT", 13), InlineData("EXIT", 0)]
	public void LevelSelectButtonsLoadTheirLevel(string button, int level)
	{
		Host.Load(1);
		Play("click " + button);
		// EXIT goes back to level 0.
		Assert.Contains("loaded level " + level, Log);
	}

	[Fact]
	public void SplashLoadsLevelSelectAfterFiveSeconds()
	{
		Host.Load(0);
		// After 245 frames level 1 has not loaded, and by 255 it has, so the splash ends between
		// 4.9 s and 5.1 s.
		Play("wait 4.9");
		Assert.DoesNotContain("loaded level 1", Log);
		Play("wait 0.2");
		Assert.Contains("loaded level 1", Log);
	}

	// Fades

	[Fact]
	public void MenuFadesInThenOutWhenAsked()
	{
		Host.Load(0);
		Play("");
		// Single throws unless exactly one texture was drawn this frame; after one frame the
		// fade-in is just below full alpha.
		float first = GUI.alphas.Single();
		Assert.InRange(first, 0.99f, 0.999f);
		Play("wait 1");
		float later = GUI.alphas.Single();
		Assert.True(later < first);
		((fadeInFadeOut)Find("Main Menu").GetComponent(typeof(fadeInFadeOut))).fadeOut();
		// After fadeOut is called directly, the next frame's alpha rises again.
		Play("");
		Assert.True(GUI.alphas.Single() > later);
	}

	[Theory]
	[InlineData(false), InlineData(true)]
	public void FadeAndLoadLevelFadesInLoadsFadesOutAndGoes(bool nullTexture)
	{
		Host.Load(7);
		if (nullTexture)
			LevelLoadFade1.FadeAndLoadLevel((Texture2D)null, 0.5f);
		else
			LevelLoadFade1.FadeAndLoadLevel(Color.white, 0.5f);
		GameObject fade = Find("Fade");
		// The texture is kept so the test can check it is destroyed along with the Fade object.
		Texture texture = fade.guiTexture.texture;
		List<float> alphas = new List<float>();
		int loaded = -1;
		// Up to 100 frames, stopping once the Fade object is destroyed; each alpha is read before
		// its frame plays.
		for (int i = 0; i < 100 && fade; i++)
		{
			alphas.Add(fade.guiTexture.color.a);
			// loaded is the first reading taken after the load, so alphas[loaded - 1] was read
			// just before the frame that loaded the level.
			if (loaded < 0 && Log.Contains("loaded level 1"))
				loaded = i;
			Play("");
		}
		// The first reading at full alpha must come more than 20 frames in; 0.5 s is 25 frames.
		int full = alphas.IndexOf(1);
		Assert.True(full > 20);
		// Alpha never falls before full and never rises after it, and it ends at 0 before the
		// object and its texture are destroyed.
		Assert.Equal(alphas.Take(full + 1).OrderBy(a => a), alphas.Take(full + 1));
		Assert.Equal(1f, alphas[loaded - 1]);
		Assert.Equal(alphas.Skip(full).OrderByDescending(a => a), alphas.Skip(full));
		Assert.Equal(0f, alphas.Last());
		Assert.False(fade);
		Assert.False(texture);
	}

	// The rest of the court

	[Fact]
	public void LaunchPositionMovesOnlyWhileTheCountIsThree()
	{
		Host.Load(2);
		dynamic hoop = Script("Hoop");
		Transform spawn = Find("Spawn 3").transform;
		float[] x = new float[3];
		for (int count = 2; count <= 4; count++)
		{
			hoop.count = count;
			float before = spawn.position.x;
			Play("");
			x[count - 2] = spawn.position.x - before;
		}
		Assert.Equal(0f, x[0]);
		// Only count 3 moves the spawn point, by -0.03 per frame, checked to 4 decimal places.
		Assert.Equal(-0.03f, x[1], 4);
		Assert.Equal(0f, x[2]);
	}

	[Fact]
	public void TargetTurnsAtMinusFourAndMinusEight()
	{
		Host.Load(13);
		Transform hoop = Find("Hoop").transform;
		float z = hoop.position.z;
		Play("");
		Assert.True(hoop.position.z > z);
		// Past -4, the next frame turns the hoop and the frame after moves it toward -z; past -8
		// it turns back toward +z.
		hoop.position.z = -3.99f;
		Play("");
		z = hoop.position.z;
		Play("");
		Assert.True(hoop.position.z < z);
		hoop.position.z = -8.01f;
		Play("");
		z = hoop.position.z;
		Play("");
		Assert.True(hoop.position.z > z);
	}

	[Fact]
	public void ShooterTurnsWithTheAxisAndLocksTheCursor()
	{
		Host.Load(2);
		Screen.lockCursor = false;
		Transform shooter = Find("Shooter").transform;
		Play("");
		Assert.True(Screen.lockCursor);
		Assert.Equal(0f, shooter.rotation.y);
		// The axis frame plus 49 frames is 1 s at axis 1; for a turn about y alone, the y
		// component is sin(θ/2), so 1 means a half turn.
		Play("axis Horizontal 1", "wait 0.98");
		Assert.Equal(1f, shooter.rotation.y, 3);
	}

	[Fact]
	public void BackboardSoundsTheRim()
	{
		Host.Load(2);
		((dynamic)Script("Shooter")).yVel = 9f;
		Play("press Player1", "release Player1", "wait 1.5");
		// With yVel at 9 the throw hits the backboard: the rim sounds at volume 0.3 and nothing
		// scores.
		Assert.Contains("Backboard sounds rim", Log);
		Assert.Equal(0.3f, Find("Backboard").audio.volume);
		Assert.Equal(0, Score.score);
	}

	[Fact]
	public void BallsGetTheirBounce()
	{
		Host.Load(2);
		Play("");
		Assert.Equal(0.6f, Find("Basketball").collider.material.bouncyness);
	}

	[Fact]
	public void FrameRateShowsFramesPerSecondOrTurnsItselfOff()
	{
		Host.Load(2);
		// At the fixed 0.02 s step the rate is 1 / 0.02 = 50, and a GUIText logs only changes, so
		// one line appears.
		Play("wait 1.1");
		Assert.Equal(new[] { "Frame Rate shows 50.00" }, Log.Where(line => line.Contains(" shows ")));
		TextWriter output = Console.Out;
		StringWriter console = new StringWriter();
		// MonoBehaviour.print writes to Console, so its output is captured here.
		Console.SetOut(console);
		// Outside a level load, AddComponent sends Awake at once.
		Behaviour frameRate = (Behaviour)new GameObject("No Text").AddComponent(typeof(FrameRate));
		Play("");
		Console.SetOut(output);
		Assert.Contains("FramesPerSecond needs a GUIText component!", console.ToString());
		// Without a GUIText the script prints its message and disables itself.
		Assert.False(frameRate.enabled);
	}
}
