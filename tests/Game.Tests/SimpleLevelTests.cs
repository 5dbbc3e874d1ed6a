using UnityEngine;
using Xunit;

/// <summary>Job 10: level play with Player2 and Player3 and the solid bar's Ring flags.</summary>
public class SimpleLevelTests : Scene
{
	static T Level<T>() where T : MonoBehaviour, new()
	{
		T player = Add<T>(Obj("Player"));
		for (int i = 1; i <= 5; i++)
		{
			GameObject ring = Field<GameObject>(player, "Ring" + i);
			ring.AddComponent<Rigidbody>();
			ring.transform.position = new Vector3(0, i == 2 ? 0 : -2, 5);
		}
		Host.Frame();
		return player;
	}

	static Vector3 Velocity(MonoBehaviour player, int ring)
	{
		return Field<GameObject>(player, "Ring" + ring).GetComponent<Rigidbody>().velocity;
	}

	[Fact]
	public void Player2FrontLiftsLowRingsAndAllFiveFlagsEndTheLevel()
	{
		Player2 player = Level<Player2>();
		GameObject front = Button("front", 0, -4);
		TapAndRun(front);
		Assert.Equal(100 * Host.FrameSeconds, Velocity(player, 1).y, 4);
		Assert.InRange(Velocity(player, 1).x, -50 * Host.FrameSeconds, 50 * Host.FrameSeconds);
		Assert.Equal(0f, Velocity(player, 2).y);
		Assert.Equal(1, Host.Vibrations);

		for (int i = 1; i <= 4; i++)
			PlayerPrefs.SetInt("Ring" + i, 1);
		Host.Frame();
		Assert.False(player.Next_level_ui.activeSelf);
		PlayerPrefs.SetInt("Ring5", 1);
		Host.Frame();
		Assert.True(player.Next_level_ui.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Player2ButtonsAndKeys()
	{
		Host.SetScenes("Level2", "Level3");
		Player2 player = Level<Player2>();
		TapAndRun(Button("vibration_yes", 0, 4));
		Assert.True(player.vibration_off.activeSelf);
		Assert.False(player.vibration_on.activeSelf);
		TapAndRun(Button("front", 0, -4));
		Assert.Equal(0, Host.Vibrations);
		TapAndRun(Button("vibration_no", 2, 4));
		Assert.True(player.vibration_on.activeSelf);
		TapAndRun(Button("Exit", -2, 4));
		Assert.True(Host.Quit);
		TapAndRun(Button("Next Level", 2, 2));
		Assert.Equal("Level3", Application.loadedLevelName);

		NewScene();
		Host.SetScenes("Level2", "Level3");
		Level<Player2>();
		TapAndRun(Button("RE-Play", 0, 2));
		Assert.Equal("Level2", Application.loadedLevelName);

		NewScene();
		Level<Player2>();
		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Player3CountsDownAndEndsTheGameAtZero()
	{
		Player3 player = Level<Player3>();
		Assert.Equal("01:59", player.time_remains.text);
		Host.Run(44.6f);
		Assert.Equal("01:15", player.time_remains.text);
		GameObject front = Button("front", 0, -4);
		TapAndRun(front);
		Assert.True(Velocity(player, 3).y > 0);
		Assert.False(player.Game_overUi.activeSelf);

		Host.Run(76);
		Assert.Equal("00:00", player.time_remains.text);
		TapAndRun(front);
		Assert.True(player.Game_overUi.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Player3AllFiveFlagsFreezeTimeAndShowNext()
	{
		Player3 player = Level<Player3>();
		for (int i = 1; i <= 5; i++)
			PlayerPrefs.SetInt("Ring" + i, 1);
		Host.Frame();
		Assert.True(player.Next_level_ui.activeSelf);
		Assert.Equal(0f, Time.timeScale);
		Host.Run(1);
		Assert.Equal("01:59", player.time_remains.text);
	}

	[Theory]
	[InlineData("Main Menu", "MainMenu")]
	[InlineData("Next Level", "Level4")]
	[InlineData("RE-Play", "Level3")]
	public void Player3ButtonsLoadTheirScenes(string button, string scene)
	{
		Host.SetScenes("Level3", "Level4");
		Level<Player3>();
		TapAndRun(Button(button, 0, 4));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Player3VibrationExitAndEscape()
	{
		Player3 player = Level<Player3>();
		TapAndRun(Button("vibration_yes", 0, 4));
		Assert.True(player.vibration_off.activeSelf);
		TapAndRun(Button("front", 0, -4));
		Assert.Equal(0, Host.Vibrations);
		TapAndRun(Button("vibration_no", 2, 4));
		Assert.True(player.vibration_on.activeSelf);
		TapAndRun(Button("Exit", -2, 4));
		Assert.True(Host.Quit);
		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
