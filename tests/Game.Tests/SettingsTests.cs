/*
 * Checks the settings Menu, the vibration Settings screen and PlayBG by tapping buttons. Each test
 * reads PlayerPrefs, AudioListener.volume, the music's play state, the icons' active flags and
 * Host's vibration count. OpenMenu builds the shared scene and keeps the music source in the music
 * field for the asserts.
 */
using UnityEngine;
using Xunit;

/// <summary>The settings menu, the vibration screen and the background music.</summary>
public class SettingsTests : Scene
{
	/// <summary>
	/// This is set by OpenMenu or the PlayBG test; xUnit builds a new instance per test, so it
	/// never carries over.
	/// </summary>
	AudioSource music;

	Menu OpenMenu()
	{
		music = Obj("BackgroundMusic").AddComponent<AudioSource>();
		GameObject go = Obj("Settings");
		go.AddComponent<AudioSource>();
		go.AddComponent<AudioSource>();
		Menu menu = Add<Menu>(go);
		// The Animator must exist before the first frame; the trigger test reads show_menu from
		// it.
		menu.Corner_menu.AddComponent<Animator>();
		string[] buttons = { "Sound_ON", "Sound_OFF", "Music_ON", "Music_OFF", "Vibration_ON", "Vibration_OFF", "Trigger_BTN", "back_", "back", "back2" };
		for (int i = 0; i < buttons.Length; i++)
			Button(buttons[i], -2 + 2 * (i % 3), -4 + 2 * (i / 3));
		Host.Frame();
		return menu;
	}

	[Fact]
	public void SoundMusicAndVibrationIconsStoreTheChoiceAndAct()
	{
		Menu menu = OpenMenu();
		// Opening with no stored choice plays the music at full volume.
		Assert.True(music.isPlaying);
		Assert.Equal(1f, AudioListener.volume);

		// Sound_ON stores Sound = 1, mutes the listener and swaps to the OFF icon; Sound_OFF
		// restores volume 1 and the ON icon.
		TapAndRun(GameObject.Find("Sound_ON"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(menu.Sound_ui_OFF.activeSelf);
		Assert.False(menu.Sound_ui_ON.activeSelf);
		TapAndRun(GameObject.Find("Sound_OFF"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.True(menu.Sound_ui_ON.activeSelf);

		TapAndRun(GameObject.Find("Music_ON"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.False(music.isPlaying);
		Assert.True(menu.Music_ui_OFF.activeSelf);
		TapAndRun(GameObject.Find("Music_OFF"));
		Assert.True(music.isPlaying);

		TapAndRun(GameObject.Find("Vibration_ON"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
		Assert.True(menu.Vibration_ui_OFF.activeSelf);
		// Turning vibration off does not buzz, and turning it back on buzzes once.
		Assert.Equal(0, Host.Vibrations);
		TapAndRun(GameObject.Find("Vibration_OFF"));
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		Assert.Equal(1, Host.Vibrations);
	}

	[Fact]
	public void TriggerTogglesTheCornerMenu()
	{
		Menu menu = OpenMenu();
		TapAndRun(GameObject.Find("Trigger_BTN"));
		Assert.True(menu.Corner_menu.GetComponent<Animator>().GetBool("show_menu"));
		TapAndRun(GameObject.Find("Trigger_BTN"));
		Assert.False(menu.Corner_menu.GetComponent<Animator>().GetBool("show_menu"));
	}

	[Theory]
	[InlineData("back_", "MainMenu")]
	[InlineData("back", "Levels")]
	public void BackButtonsLoadTheirScenes(string button, string scene)
	{
		OpenMenu();
		TapAndRun(GameObject.Find(button));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void Back2Quits()
	{
		OpenMenu();
		TapAndRun(GameObject.Find("back2"));
		Assert.True(Host.Quit);
	}

	[Fact]
	public void VibrationScreenStoresTheChoiceAndEscapeGoesToMainMenu()
	{
		// Vibration is stored as on, so the screen opens showing vibration_on.
		PlayerPrefs.SetInt("Vibration", 1);
		Settings settings = Add<Settings>(Obj("Vibration"));
		GameObject yes = Button("vibration_yes", -1, 0), no = Button("vibration_no", 1, 0);
		Host.Frame();
		Assert.True(settings.vibration_on.activeSelf);

		// Tapping yes stores 0; tapping no stores 1 and buzzes once.
		TapAndRun(yes);
		Assert.Equal(0, PlayerPrefs.GetInt("Vibration"));
		Assert.True(settings.vibration_off.activeSelf);
		Assert.False(settings.vibration_on.activeSelf);
		TapAndRun(no);
		Assert.Equal(1, PlayerPrefs.GetInt("Vibration"));
		Assert.Equal(1, Host.Vibrations);
		Assert.True(settings.vibration_on.activeSelf);

		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void BackgroundAudioStartsOnceAndMusicFollowsTheSetting()
	{
		// AudioBegin is static, so it is cleared before this test's first PlayBG.
		PlayBG.AudioBegin = false;
		music = Obj("BackgroundMusic").AddComponent<AudioSource>();
		AudioSource first = Obj("Play").AddComponent<AudioSource>();
		first.gameObject.AddComponent<PlayBG>();
		// These are asserted with no frame run, so PlayBG acts as soon as it is added.
		Assert.True(first.isPlaying);
		Assert.True(music.isPlaying);

		// The second PlayBG, with Music stored as 1, neither plays its own source nor leaves the
		// music playing.
		PlayerPrefs.SetInt("Music", 1);
		AudioSource second = Obj("Play").AddComponent<AudioSource>();
		second.gameObject.AddComponent<PlayBG>();
		Assert.False(second.isPlaying);
		Assert.False(music.isPlaying);
	}
}
