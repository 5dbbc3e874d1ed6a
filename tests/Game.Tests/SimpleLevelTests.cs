/*
 * Plays the Player2 and Player3 levels. Level builds the player with five rigidbody rings, ring 2
 * at height 0 and the rest at -2, and runs one frame. Tests tap collider buttons and set the Ring1
 * to Ring5 flags that solid_bar sets. They then read ring velocities, the UI objects, the time
 * scale, the quit flag, the loaded scene and Player3's countdown text.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Level play with Player2 and Player3, driven by the Ring flags that solid_bar sets.</summary>
public class SimpleLevelTests : Scene
{
	static MonoBehaviour Level(Type type)
	{
		MonoBehaviour player = Add(type, Obj("Player"));
		for (int i = 1; i <= 5; i++)
		{
			GameObject ring = Field<GameObject>(player, "Ring" + i);
			ring.AddComponent<Rigidbody>();
			// Ring 2 sits higher than the others, and the front tap is shown to leave it unlifted.
			ring.transform.position = new Vector3(0, i == 2 ? 0 : -2, 5);
		}
		Host.Frame();
		return player;
	}

	static Vector3 Velocity(MonoBehaviour player, int ring)
	{
		return Field<GameObject>(player, "Ring" + ring).GetComponent<Rigidbody>().velocity;
	}

	[Theory]
	[InlineData(typeof(Player2))]
	[InlineData(typeof(Player3))]
	public void FrontLiftsLowRingsAndAllFiveFlagsEndTheLevel(Type type)
	{
		MonoBehaviour player = Level(type);
		TapAndRun(Button("front", 0, -4));
		// One frame of an up force of 100 gives a y velocity of 100 * FrameSeconds, and x may be
		// anywhere within ±50 * FrameSeconds.
		Assert.Equal(100 * Host.FrameSeconds, Velocity(player, 1).y, 4);
		Assert.InRange(Velocity(player, 1).x, -50 * Host.FrameSeconds, 50 * Host.FrameSeconds);
		Assert.Equal(0f, Velocity(player, 2).y);
		Assert.Equal(1, Host.Vibrations);

		GameObject next = Field<GameObject>(player, "Next_level_ui");
		// Four flags leave Next_level_ui hidden; adding the fifth shows it and stops time.
		for (int i = 1; i <= 4; i++)
			PlayerPrefs.SetInt("Ring" + i, 1);
		Host.Frame();
		Assert.False(next.activeSelf);
		PlayerPrefs.SetInt("Ring5", 1);
		Host.Frame();
		Assert.True(next.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Theory]
	[InlineData(typeof(Player2))]
	[InlineData(typeof(Player3))]
	public void VibrationIconsExitAndEscape(Type type)
	{
		MonoBehaviour player = Level(type);
		// vibration_yes turns vibration off, so the next front tap must not buzz.
		TapAndRun(Button("vibration_yes", 0, 4));
		Assert.True(Field<GameObject>(player, "vibration_off").activeSelf);
		Assert.False(Field<GameObject>(player, "vibration_on").activeSelf);
		TapAndRun(Button("front", 0, -4));
		Assert.Equal(0, Host.Vibrations);
		TapAndRun(Button("vibration_no", 2, 4));
		Assert.True(Field<GameObject>(player, "vibration_on").activeSelf);
		TapAndRun(Button("Exit", -2, 4));
		Assert.True(Host.Quit);
		// Exit only sets the quit flag, so Escape still runs in the same scene and loads MainMenu.
		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(typeof(Player2), "Next Level", "Level4")]
	[InlineData(typeof(Player2), "RE-Play", "Level3")]
	[InlineData(typeof(Player3), "Main Menu", "MainMenu")]
	[InlineData(typeof(Player3), "Next Level", "Level4")]
	[InlineData(typeof(Player3), "RE-Play", "Level3")]
	public void ButtonsLoadTheirScenes(Type type, string button, string scene)
	{
		// With Level3 as the current scene, Next Level reaches Level4 and RE-Play reloads Level3.
		Host.SetScenes("Level3", "Level4");
		Level(type);
		TapAndRun(Button(button, 0, 4));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Player3CountsDownAndEndsTheGameAtZero()
	{
		Player3 player = (Player3)Level(typeof(Player3));
		// The clock reads 01:59 after the first frame and 01:15 after 44.6 s more, and the front
		// tap still lifts ring 3 then.
		Assert.Equal("01:59", player.time_remains.text);
		Host.Run(44.6f);
		Assert.Equal("01:15", player.time_remains.text);
		GameObject front = Button("front", 0, -4);
		TapAndRun(front);
		Assert.True(Velocity(player, 3).y > 0);
		Assert.False(player.Game_overUi.activeSelf);

		// After 76 s more the text holds at 00:00, and the next front tap shows Game_overUi and
		// stops time.
		Host.Run(76);
		Assert.Equal("00:00", player.time_remains.text);
		TapAndRun(front);
		Assert.True(player.Game_overUi.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Player3ClockStopsWhenTheLevelEnds()
	{
		Player3 player = (Player3)Level(typeof(Player3));
		// All five flags are set before the clock runs, so after a second the text still reads
		// 01:59.
		for (int i = 1; i <= 5; i++)
			PlayerPrefs.SetInt("Ring" + i, 1);
		Host.Run(1);
		Assert.Equal("01:59", player.time_remains.text);
	}
}
