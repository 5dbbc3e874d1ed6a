/*
 * Plays level scenes built by Play and checks completion, star ratings, unlocking, the push
 * buttons, the tap counter and the countdown. Rings land when the test sends OnTriggerEnter to the
 * Level_completion zone, and time passes with Host.Run. The results are read from PlayerPrefs, UI
 * objects, Time.timeScale, loaded scene names and ring velocities. Ring and Force read the
 * Player's fields by name, so Play must run first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level play with Player, Tab_count, Level_completion and LavelStatus_complete.</summary>
public class LevelPlayTests : Scene
{
	Player player;
	Level_completion zone;

	GameObject Ring(int i) { return Field<GameObject>(player, "Ring" + i); }

	/// <summary>A level scene: Player with its five rings (each with a body and a collider) and a zone.</summary>
	void Play(int level, int maxTaps = 0)
	{
		GameObject go = Obj("Player");
		go.AddComponent<AudioSource>();
		go.AddComponent<AudioSource>();
		player = Add<Player>(go);
		player.Level = level;
		for (int i = 1; i <= 5; i++)
		{
			Ring(i).AddComponent<Rigidbody>();
			Ring(i).AddComponent<BoxCollider>();
			// Rings start at heights 11 to 15, above the zone at y 1.
			Ring(i).transform.position = new Vector3(0, 10 + i, 0);
		}
		zone = Add<Level_completion>(Obj("Level_completion"));
		zone.transform.position = new Vector3(0, 1, 0);
		Tab_count taps = Add<Tab_count>(Obj("Tab_count"));
		taps.MaxTapCount = maxTaps;
		taps.Level = level;
		Host.Frame();
	}

	void Land(params int[] rings)
	{
		foreach (int i in rings)
			zone.gameObject.SendMessage("OnTriggerEnter", Ring(i).GetComponent<Collider>());
	}

	static GameObject Clones(string name) { return GameObject.Find(name + "(Clone)"); }

	[Fact]
	public void RingsThatStayOnThePinsCompleteTheLevel()
	{
		Play(1);
		Assert.Equal("Level: 1", player.Level_text.text);
		Assert.Equal("Score: 0", player.Score_text.text);
		Assert.Equal("Level 1", player.Level_text_complete.text);
		Assert.False(player.Next_level_ui.activeSelf);

		Land(1, 2, 3);
		Assert.Equal(1, PlayerPrefs.GetInt("Complete_2"));
		Assert.Equal(1, PlayerPrefs.GetInt("Ring2_inside"));
		Assert.Equal(zone.transform.position.y, Clones("ScoreAdd").transform.position.y);

		Host.Run(2.9f);
		Assert.False(player.Next_level_ui.activeSelf);
		Host.Run(0.2f);
		// The win panel opens between 2.9 and 3.1 s after landing, with three stars and level 2
		// unlocked; time stops within a further second.
		Assert.True(player.Next_level_ui.activeSelf);
		Assert.Equal(3, PlayerPrefs.GetInt("Levle1_start"));
		Assert.Equal(2, PlayerPrefs.GetInt("Current_level"));
		Assert.Equal(1f, Time.timeScale);
		Host.Run(1);
		Assert.Equal(0f, Time.timeScale);

		TapAndRun(Button("Next", 0, -4));
		Assert.Equal("loading 2", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void RingThatLeavesBeforeTheChecksKeepsTheLevelOpen()
	{
		Play(2);
		Land(1, 2, 3);
		Host.Run(1.5f);
		zone.gameObject.SendMessage("OnTriggerExit", Ring(3).GetComponent<Collider>());
		Assert.Equal(0, PlayerPrefs.GetInt("Complete_3"));
		Assert.Equal(0, PlayerPrefs.GetInt("Ring3_inside"));
		// A ring that leaves clears its Complete and inside keys and spawns a ScoreSubstrack
		// clone, so the level never completes.
		Assert.NotNull(Clones("ScoreSubstrack"));
		Host.Run(4);
		Assert.False(player.Next_level_ui.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Levle2_start"));
		Assert.Equal(1f, Time.timeScale);
	}

	/// <summary>
	/// Rows give level, taps left and stars: on level 8, 75 gives 3, 74 gives 2, 44 gives 1 and 101
	/// gives 0; on level 12 the edges are 35 and 25; level 4 gives 3 with no taps.
	/// </summary>
	[Theory]
	[InlineData(8, 75, 3)]
	[InlineData(8, 74, 2)]
	[InlineData(8, 44, 1)]
	[InlineData(8, 101, 0)]
	[InlineData(12, 35, 3)]
	[InlineData(12, 25, 2)]
	[InlineData(12, 24, 1)]
	[InlineData(12, 0, 0)]
	[InlineData(4, 0, 3)]
	public void StarsComeFromTheTapsLeft(int level, int taps, int stars)
	{
		Play(level, taps);
		// Clearing the saved rating means the stars read back are only the ones assigned here.
		PlayerPrefs.SetInt("Levle" + level + "_start", 0);
		Land(1, 2, 3, 4);
		Host.Run(3.2f);
		Assert.True(player.Next_level_ui.activeSelf);
		Assert.Equal(stars, PlayerPrefs.GetInt("Levle" + level + "_start"));
	}

	[Theory]
	[InlineData(130f, 3)]
	[InlineData(100f, 2)]
	[InlineData(60f, 1)]
	public void StarsFromLevel21ComeFromTheTimeLeft(float timeLeft, int stars)
	{
		Play(25);
		// The extra 3 s roughly match the 3.2 s run below, so about timeLeft remains: 130 gives 3
		// stars, 100 gives 2 and 60 gives 1.
		player.Timer_ = timeLeft + 3;
		Land(1, 2, 3, 4);
		Host.Run(3.2f);
		Assert.Equal(stars, PlayerPrefs.GetInt("Levle25_start"));
	}

	[Fact]
	public void UnlockOnlyMovesForward()
	{
		PlayerPrefs.SetInt("Current_level", 9);
		Play(3);
		Land(1, 2, 3);
		Host.Run(3.2f);
		Assert.True(player.Next_level_ui.activeSelf);
		Assert.Equal(9, PlayerPrefs.GetInt("Current_level"));
	}

	[Fact]
	public void FiveRingLevelsWaitForTheFifthRing()
	{
		Play(14, 40);
		Land(1, 2, 3, 4);
		Host.Run(3.2f);
		Assert.False(player.Next_level_ui.activeSelf);
		Land(5);
		Host.Run(3.2f);
		Assert.True(player.Next_level_ui.activeSelf);
		// On level 14 four rings are not enough; after the fifth lands, level 15 unlocks.
		Assert.Equal(15, PlayerPrefs.GetInt("Current_level"));
	}

	[Fact]
	public void PushButtonsForceEachRingByItsQuadrant()
	{
		Play(6, 10);
		// Rings 1 to 4 sit in the top-left, top-right, bottom-right and bottom-left quadrants;
		// ring 5 sits on the centre line and is marked inside, so it gets no push.
		Vector3[] at = { new Vector3(-1.5f, 1.5f, 0), new Vector3(1.5f, 1.5f, 0), new Vector3(1.5f, -1.5f, 0), new Vector3(-1.5f, -1.5f, 0), new Vector3(0, 2.5f, 0) };
		for (int i = 0; i < 5; i++)
			Ring(i + 1).transform.position = at[i];
		PlayerPrefs.SetInt("Ring5_inside", 1);
		GameObject left = Button("button_onRelease", -2, -4), right = Button("button_onRelease_r", 2, -4);
		Host.Frame();

		Host.Tap(left);
		Host.Frame();
		Assert.True(player.Bubbles.isPlaying);
		Assert.True(player.pressed.activeSelf);
		Assert.Equal(1, Host.Vibrations);
		// The x push may fall anywhere from a minimum to 1.6 times it, so a range is checked:
		// rings left of centre get at least 50 and rings right of it at least 40, with lift 135
		// for top rings and 150 for bottom ones.
		float[] leftMin = { 50, 40, 40, 50 }, rightMax = { -40, -50, -50, -40 }, lift = { 135, 135, 150, 150 };
		for (int i = 0; i < 4; i++)
		{
			Vector3 v = Force(i + 1);
			Assert.InRange(v.x, leftMin[i], leftMin[i] * 1.6f);
			Assert.Equal(lift[i], v.y, 3);
		}
		Assert.Equal(0f, Force(5).y);
		Host.Frame();
		Assert.False(player.Bubbles.isPlaying);
		Assert.False(player.pressed.activeSelf);

		// With Complete_1 set, ring 1 gets no push, and with Vibration set to 1 the vibration
		// count stays at 1.
		PlayerPrefs.SetInt("Complete_1", 1);
		PlayerPrefs.SetInt("Vibration", 1);
		Host.Tap(right);
		Host.Frame();
		Assert.True(player.Bubbles_r.isPlaying);
		Assert.Equal(1, Host.Vibrations);
		Assert.Equal(0f, Force(1).y);
		for (int i = 1; i < 4; i++)
			Assert.InRange(Force(i + 1).x, rightMax[i] * 1.6f, rightMax[i]);
		Host.Frame();

		// LeftArrow pushes ring 2 toward +x and RightArrow toward -x; at x 0 it still goes toward
		// +x.
		PressAndRun(KeyCode.LeftArrow);
		Assert.True(Force(2).x > 0);
		PressAndRun(KeyCode.RightArrow);
		Assert.True(Force(2).x < 0);
		Ring(2).transform.position = new Vector3(0, 1.5f, 0);
		PressAndRun(KeyCode.LeftArrow);
		Assert.True(Force(2).x > 0);
	}

	[Fact]
	public void ThreeRingLevelSkipsItsEmptyRingSlots()
	{
		Play(1);
		player.Ring4 = player.Ring5 = null;
		Ring(3).transform.position = new Vector3(1.5f, -1.5f, 0);
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.IO.TextWriter console = System.Console.Out;
		System.Console.SetOut(log);
		try
		{
			Host.Tap(Button("button_onRelease", 0, -4));
			Host.Press(KeyCode.Escape);
			Host.Frame();
		}
		finally
		{
			System.Console.SetOut(console);
		}
		// With Ring4 and Ring5 null, the push and the Escape must write nothing to the console,
		// and Escape loads Levels.
		Assert.Equal("", log.ToString());
		Assert.True(Force(3).x > 0);
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	/// <summary>The force that the last push gave the ring, read off its velocity, which is then cleared.</summary>
	Vector3 Force(int ring)
	{
		Rigidbody body = Ring(ring).GetComponent<Rigidbody>();
		// Dividing by Host.FrameSeconds undoes AddForce for mass 1; clearing the velocity means
		// each read sees only the pushes since the last read.
		Vector3 force = body.velocity / Host.FrameSeconds;
		body.velocity = new Vector3();
		return force;
	}

	[Theory]
	[InlineData("play", 30, "Level30")]
	[InlineData("Next", 30, "Levels")]
	[InlineData("Try Again", 7, "Levels")]
	[InlineData("back", 7, "Levels")]
	public void LevelButtonsLoadTheirScenes(string button, int level, string scene)
	{
		Host.SetScenes("Level30");
		Play(level);
		// Time is stopped first, so the test sees each button restore timeScale to 1.
		Time.timeScale = 0;
		TapAndRun(Button(button, 0, 4));
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void EscapeVibrationAndExit()
	{
		Play(7);
		TapAndRun(Button("vibration_no", 0, 4));
		Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
		TapAndRun(Button("vibration_yes", 2, 4));
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		TapAndRun(Button("Exit", -2, 4));
		Assert.True(Host.Quit);
		PressAndRun(KeyCode.Escape);
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void TapCounterCountsUpOnEasyLevelsAndDoesNotCountAfter20()
	{
		Play(3);
		GameObject button = Button("button_onRelease_r", 0, -4);
		TapAndRun(button);
		TapAndRun(button);
		Assert.Equal(2, PlayerPrefs.GetInt("TapCount"));
		Assert.Equal("Tap: 2", Counter().tap_count.text);
		Assert.False(Counter().tryAgain_window.activeSelf);
		// A Stationary touch elsewhere does not stop the next tap from counting.
		Host.Touch(new Vector2(10, 10), TouchPhase.Stationary);
		TapAndRun(button);
		Assert.Equal(3, PlayerPrefs.GetInt("TapCount"));

		NewScene();
		Play(22, 5);
		// On level 22 a tap leaves the count at its budget of 5.
		TapAndRun(Button("button_onRelease", 0, -4));
		Assert.Equal(5, PlayerPrefs.GetInt("TapCount"));
		Assert.Equal("Level: 22", Counter().Level_text.text);
	}

	[Fact]
	public void TapCounterCountsDownAndOpensTryAgainAtZero()
	{
		Play(9, 2);
		GameObject button = Button("button_onRelease", 0, -4);
		TapAndRun(button);
		Assert.Equal(1, PlayerPrefs.GetInt("TapCount"));
		Assert.Equal("Tap: 1", Counter().tap_count.text);
		Assert.False(Counter().tryAgain_window.activeSelf);
		TapAndRun(button);
		Assert.Equal(0, PlayerPrefs.GetInt("TapCount"));
		Assert.True(Counter().tryAgain_window.activeSelf);
		// At zero taps the try-again window opens, and time stops between 1.9 and 2.0 s later.
		Host.Run(1.9f);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.1f);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void CountdownRunningOutOpensTryAgain()
	{
		Play(25);
		player.Timer_ = 0.5f;
		// A Timer_ of 0.5 runs out between 0.4 and 0.6 s.
		Host.Run(0.4f);
		Assert.Equal(0, PlayerPrefs.GetInt("CountDownTimeOver"));
		Assert.False(Counter().tryAgain_window.activeSelf);
		Host.Run(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("CountDownTimeOver"));
		Assert.True(Counter().tryAgain_window.activeSelf);
		Host.Run(2.1f);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void CompletedLevelShowsItsStars()
	{
		PlayerPrefs.SetInt("PlayingNow", 4);
		PlayerPrefs.SetInt("Levle4_start", 2);
		LavelStatus_complete status = Add<LavelStatus_complete>(Obj("Complete"));
		Host.Frame();
		Assert.Equal(new[] { true, true, false }, new[] { status.StartLarg1.activeSelf, status.StartLarg2.activeSelf, status.StartLarg3.activeSelf });
	}

	static Tab_count Counter()
	{
		return GameObject.Find("Tab_count").GetComponent<Tab_count>();
	}
}
