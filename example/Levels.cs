// Builds each level's objects as the Unity editor holds them, with the scripts' public fields set by name as
// Unity's serializer does. Clips and textures are blank placeholders.
using System;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Levels
{
	/// <summary>
	/// Only indices 0 to 7 have names, so Build("Level 2") gives index 3; the courts at indices 8
	/// to 17 can be reached only by their number.
	/// </summary>
	static readonly string[] names = { "Main Menu", "Level Select", "Level 1", "Level 2", "Level 3", "Level 4", "Level 5", "Game Over" };

	// Each court's shooter, rack and hoop, by level index.
	static readonly Type[][] courts =
	{
		null,
		null,
		new[] { typeof(NewBall), typeof(DestroyBasketBall), typeof(ThroughHoop) },
		new[] { typeof(NewBall2), typeof(DestroyBasketBall2), typeof(ThroughHoop2) },
		new[] { typeof(NewBall3), typeof(DestroyBasketBall3), typeof(ThroughHoop3) },
		new[] { typeof(NewBall4), typeof(DestroyBasketBall4), typeof(ThroughHoop4) },
		new[] { typeof(NewBall5), typeof(DestroyBasketBall5), typeof(ThroughHoop5) },
		null,
		new[] { typeof(NewBallInter1), typeof(DestroyBallinter1), typeof(ThroughHoopInter) },
		new[] { typeof(NewBallInter2), typeof(DestroyBallInter2), typeof(ThroughHoopInter1) },
		new[] { typeof(NewBallInter3), typeof(DestroyballInter3), typeof(ThroughHoopCustomInter) },
		new[] { typeof(NewBallInter4), typeof(DestroyBallinter4), typeof(ThroughHoopInter2) },
		new[] { typeof(NewBallInter5), typeof(DestroyBallinter5), typeof(ThroughHoopInter3) },
		new[] { typeof(NewBallExp1), typeof(DestroyBallExp1), typeof(ThroughHoopExp) },
		new[] { typeof(NewBallExp2), typeof(DestroyBallExp2), typeof(ThroughHoopExp1) },
		new[] { typeof(NewBallExp3), typeof(DestroyBallExp3), typeof(ThroughHoopCustomExp) },
		new[] { typeof(NewBallExp4), typeof(DestroyBallExp4), typeof(ThroughHoopCustomExp1) },
		new[] { typeof(NewBallExp5), typeof(DestroyBallExp5), typeof(ThroughHoopCustomExp2) },
	};

	public static void Build(object level)
	{
		// A name is looked up in names and any other argument is unboxed as an int, so Build(4)
		// and Build("Level 3") build the same court.
		int index = level is string ? Array.IndexOf(names, level) : (int)level;
		switch (index)
		{
			case 0:
				GameObject menu = new GameObject("Main Menu");
				// The inner call runs first: it adds fadeInFadeOut with its texture set and
				// returns it, and that component becomes NewMainMenu's fadeOut field.
				Script(menu, typeof(NewMainMenu), "fadeOut", Script(menu, typeof(fadeInFadeOut), "fadeOutTexture", new Texture2D(1, 1)));
				Script(new GameObject("Splash"), typeof(Splash));
				break;
			case 1:
				Script(new GameObject("Level Select"), typeof(LevelSelect));
				Script(new GameObject("Exit"), typeof(ExitButton));
				break;
			case 7:
				GameObject gameOver = new GameObject("Game Over");
				Script(gameOver, typeof(FinalScore));
				Script(gameOver, typeof(SlidingMenu));
				Script(gameOver, typeof(NextLevel));
				Script(new GameObject("Exit"), typeof(ExitButton));
				break;
			default:
				// Indices 2 to 6 and 8 to 17 land here; each courts row gives the shooter, rack
				// and hoop script types, in that order.
				Court(index, courts[index]);
				break;
		}
	}

	// Three players shoot from z -12 at the hoop at z -6, over the origin where the ball prefabs stand.
	static void Court(int level, Type[] court)
	{
		// Both prefabs are built without gravity, so they stay at the origin until a script gives
		// them a velocity.
		Rigidbody basketBall = Ball("Basketball"), flameBall = Ball("Flameball");
		GameObject hoop = Box("Hoop", new Vector3(0, 3, -6), new Vector3(6, 1, 1), true);
		// The hoop script is kept because level 2 hands it to ChangeLaunchPosition below.
		Component throughHoop = Script(hoop, court[2], "basketBall", basketBall, "flameBall", flameBall, "net", new AudioClip { name = "net" });
		// Indices 13 to 17 are the rows whose types carry Exp in their names, and only their hoops
		// get a ballTarget.
		if (level >= 13)
			hoop.AddComponent(typeof(ballTarget));
		// The backboard is a solid collider one unit behind the hoop's trigger, at z -5 against
		// the hoop's z -6.
		Script(Box("Backboard", new Vector3(0, 4.1f, -5), new Vector3(6, 1.8f, 0.2f), false), typeof(BackBoardAnim), "rim", new AudioClip { name = "rim" });

		Transform[] pos = new Transform[3], parents = new Transform[3];
		GameObject[] players = new GameObject[3];
		Rigidbody[] balls = new Rigidbody[3];
		for (int i = 0; i < 3; i++)
		{
			pos[i] = new GameObject("Spawn " + (i + 1)).transform;
			// The spawns stand at x -2, 0 and 2.
			pos[i].position = new Vector3(2 * i - 2, 1, -12);
			players[i] = new GameObject("Player" + (i + 1));
			players[i].AddComponent(typeof(Animation));
			parents[i] = new GameObject("Hand " + (i + 1)).transform;
			// Only the first two hands start with a ball; the third player has none.
			if (i < 2)
			{
				// The clone copies the prefab's components, so it is also a gravity-free Rigidbody
				// with HowBouncy and a collider.
				balls[i] = (Rigidbody)Object.Instantiate(basketBall, pos[i].position, pos[i].rotation);
				balls[i].transform.parent = parents[i];
			}
		}
		GameObject shooter = new GameObject("Shooter");
		// A field name that the court's shooter type lacks is skipped, so shooter scripts may take
		// any subset of these.
		Script(shooter, court[0], "pos", pos, "player1", players[0], "player2", players[1], "player3", players[2],
			"b1Parent", parents[0], "b2Parent", parents[1], "b3Parent", parents[2], "ball1", balls[0], "ball2", balls[1],
			"yVel", 6.9f, "zVel", 6f);

		GameObject[] rack = new GameObject[6];
		for (int i = 0; i < 6; i++)
			rack[i] = new GameObject("Rack ball " + (i + 1));
		// The six empty rack objects go in as one array under the field name ball1.
		Script(new GameObject("Rack"), court[1], "ball1", rack);
		Script(new GameObject("Score"), typeof(Score));
		// Levels 2 to 6 give 1 to 5, for example level 4 gives 3; every court from 8 up gives 0.
		Script(new GameObject("Count Down"), typeof(CountDown), "loadedLevel", level <= 6 ? level - 1 : 0);
		GameObject frameRate = new GameObject("Frame Rate");
		// The GUIText is added before FrameRate, so the script finds it through guiText.
		frameRate.AddComponent(typeof(GUIText));
		Script(frameRate, typeof(FrameRate));
		// Only level 2 turns the shooter and lets the third spawn change the launch position.
		if (level == 2)
		{
			Script(shooter, typeof(RoateScript));
			Script(pos[2].gameObject, typeof(ChangeLaunchPosition), "changePosition", throughHoop);
		}
	}

	static Rigidbody Ball(string name)
	{
		GameObject ball = new GameObject(name);
		Rigidbody body = (Rigidbody)ball.AddComponent(typeof(Rigidbody));
		body.useGravity = false;
		((Collider)ball.AddComponent(typeof(Collider))).size = new Vector3(0.24f, 0.24f, 0.24f);
		Script(ball, typeof(HowBouncy), "bounce", 0.6f);
		return body;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, bool isTrigger)
	{
		GameObject box = new GameObject(name);
		box.transform.position = position;
		Collider collider = (Collider)box.AddComponent(typeof(Collider));
		collider.size = size;
		collider.isTrigger = isTrigger;
		// Each box gets an AudioSource, so the scripts' audio property on the hoop and backboard
		// is not null.
		box.AddComponent(typeof(AudioSource));
		return box;
	}

	// Adds the script with its public fields set by name; a name the script does not hold in public is left out.
	static Component Script(GameObject gameObject, Type type, params object[] fields)
	{
		// Build runs while Host is loading, so Awake is deferred until the level is built and sees
		// the fields set below.
		Component script = gameObject.AddComponent(type);
		// fields alternates names and values, so each name at an even index is followed by its
		// value.
		for (int i = 0; i < fields.Length; i += 2)
		{
			// The lookup is case-sensitive and finds only public instance fields, so a private or
			// misspelled name leaves the field at its default.
			FieldInfo field = type.GetField((string)fields[i], BindingFlags.Public | BindingFlags.Instance);
			if (field != null)
				field.SetValue(script, fields[i + 1]);
		}
		return script;
	}
}
