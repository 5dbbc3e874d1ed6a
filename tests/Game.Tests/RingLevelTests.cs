/*
 * Drives three player scripts through reflection, since they share field names but not a type.
 * Level builds a player with two audio sources, rigidbody rings and an up force of 120, then runs
 * its first frame. Lift turns a ring's one-frame velocity back into the force applied. Tests tap
 * buttons and set the Complete_ flags in PlayerPrefs. They then read the sounds, the UI, the time
 * scale and the loaded scene.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Level play with Player8, Player8_1 and Player9.</summary>
public class RingLevelTests : Scene
{
	static MonoBehaviour Level(Type type, int level, int rings)
	{
		GameObject go = Obj("Player");
		go.AddComponent<AudioSource>();
		go.AddComponent<AudioSource>();
		MonoBehaviour player = Add(type, go);
		// Level and up_force are set before the first frame, so the player's start-up sees them.
		type.GetField("Level").SetValue(player, level);
		type.GetField("up_force").SetValue(player, 120f);
		for (int i = 1; i <= rings; i++)
			Field<GameObject>(player, "Ring" + i).AddComponent<Rigidbody>();
		Host.Frame();
		return player;
	}

	static float Lift(MonoBehaviour player, int ring)
	{
		// Dividing velocity by one frame's seconds undoes the push: a force of 120 over one frame
		// gives 120 * FrameSeconds, which reads back as 120.
		return Field<GameObject>(player, "Ring" + ring).GetComponent<Rigidbody>().velocity.y / Host.FrameSeconds;
	}

	[Theory]
	[InlineData(typeof(Player8), 4, 4)]
	[InlineData(typeof(Player8_1), 9, 6)]
	[InlineData(typeof(Player9), 1, 9)]
	public void ButtonPushesTheRingsNotYetComplete(Type type, int level, int rings)
	{
		PlayerPrefs.SetInt("Vibration", 1);
		MonoBehaviour player = Level(type, level, rings);
		// This is set after the first frame, so ring 2 counts as complete at the tap and is the
		// only ring left unpushed.
		PlayerPrefs.SetInt("Complete_2", 1);
		Host.Tap(Button("button_onRelease", 0, -4));
		Host.Frame();
		Assert.True(player.GetComponents<AudioSource>()[1].isPlaying);
		Assert.True(Field<ParticleSystem>(player, "Bubbles").isPlaying);
		Assert.True(Field<GameObject>(player, "pressed").activeSelf);
		Assert.Equal(1, Host.Vibrations);
		for (int i = 1; i <= rings; i++)
			Assert.Equal(i == 2 ? 0 : 120, Lift(player, i), 3);
		// The next frame is the release, so the bubbles stop and pressed hides.
		Host.Frame();
		Assert.False(Field<ParticleSystem>(player, "Bubbles").isPlaying);
		Assert.False(Field<GameObject>(player, "pressed").activeSelf);
	}

	[Theory]
	[InlineData(typeof(Player8), 2, 3, true)]
	[InlineData(typeof(Player8), 6, 4, true)]
	[InlineData(typeof(Player8_1), 9, 6, true)]
	[InlineData(typeof(Player8_1), 3, 3, true)]
	[InlineData(typeof(Player9), 1, 9, false)]
	public void LevelsRingsCompleteShowNext(Type type, int level, int rings, bool freezes)
	{
		// Caps the rings built at nine.
		MonoBehaviour player = Level(type, level, Math.Min(rings, 9));
		GameObject next = Field<GameObject>(player, "Next_level_ui");
		// Every ring but the last is flagged, and 1.5 s without the last must leave Next_level_ui
		// hidden.
		for (int i = 1; i < rings; i++)
			PlayerPrefs.SetInt("Complete_" + i, 1);
		Host.Run(1.5f);
		Assert.False(next.activeSelf);
		PlayerPrefs.SetInt("Complete_" + rings, 1);
		Host.Frame();
		Assert.True(next.activeSelf);
		// After the panel shows, time scale holds at 1 for 0.9 s and is 0 by 1.1 s, except for
		// Player9, which keeps it at 1.
		Host.Run(0.9f);
		Assert.Equal(1f, Time.timeScale);
		Host.Run(0.2f);
		Assert.Equal(freezes ? 0f : 1f, Time.timeScale);
	}

	[Theory]
	[InlineData(typeof(Player8))]
	[InlineData(typeof(Player8_1))]
	[InlineData(typeof(Player9))]
	public void VibrationBackAndEscape(Type type)
	{
		Level(type, 1, 0);
		// Tapping vibration_no stores 1, and tapping vibration_yes stores 0.
		TapAndRun(Button("vibration_no", 0, 4));
		Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
		TapAndRun(Button("vibration_yes", 2, 4));
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		TapAndRun(Button("back", -2, 4));
		Assert.Equal("MainMenu", Application.loadedLevelName);

		// A fresh scene tests Escape without the earlier taps; Escape leads to Levels, while the
		// back button leads to MainMenu.
		NewScene();
		Level(type, 1, 0);
		PressAndRun(KeyCode.Escape);
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void Player9CongratulationsReturnsToMainMenu()
	{
		Level(typeof(Player9), 1, 0);
		TapAndRun(Button("Congratulations", 0, 4));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
