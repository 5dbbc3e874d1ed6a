/*
 * Checks the main menu, the back-key script and the bootstrap's immediate-mode start menu. Each
 * test taps colliders, presses keys or clicks points. It then reads the loaded level name,
 * Host.Quit or the recorded GUI drawings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, the back key and the GUI start menu.</summary>
public class MenuTests : Scene
{
	[Theory]
	[InlineData("play", "Levels")]
	[InlineData("Levels", "Levels")]
	[InlineData("Settings", "Settings")]
	public void MainMenuTapLoadsTheScene(string button, string scene)
	{
		Add<Main_menu_script>(Obj("Menu"));
		// Exit is placed as well, so the test shows that only a tap on the target picks the scene,
		// and that the tap does not quit.
		GameObject target = Button(button, 1, 1);
		Button("Exit", -1, -1);
		TapAndRun(target);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.False(Host.Quit);
	}

	[Fact]
	public void MainMenuExitAndEscapeQuit()
	{
		Add<Main_menu_script>(Obj("Menu"));
		Button("play", 1, 1);
		TapAndRun(Button("Exit", -1, -1));
		Assert.True(Host.Quit);
		Assert.Equal("", Application.loadedLevelName);

		// Reset clears the quit flag and scene. The single frame before Escape shows the script
		// does not quit on its own.
		Host.Reset();
		Add<Main_menu_script>(Obj("Menu"));
		Host.Frame();
		Assert.False(Host.Quit);
		PressAndRun(KeyCode.Escape);
		Assert.True(Host.Quit);
	}

	[Fact]
	public void BackKeyReturnsToMainMenu()
	{
		Add<BackPressedToMain>(Obj("Back"));
		Host.Run(1);
		Assert.Equal("", Application.loadedLevelName);
		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void StartMenuNewGameButtonLoadsLevelOne()
	{
		Add<GSBootstrap>(Obj("Bootstrap"));
		Host.Frame();
		Drawing newGame = Host.Drawn.Single(d => d.what == "Button" && (string)d.content == "New Game");
		// The button's rect is read back from its drawing, so the click below lands on its centre.
		Assert.Equal(new Rect(190, 630, 100, GUILayout.ButtonHeight), newGame.rect);

		// A click away from the button must not load anything.
		Host.Click(10, 10);
		Host.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Host.Click(newGame.rect.center.x, newGame.rect.center.y);
		Host.Frame();
		Assert.Equal("level1", Application.loadedLevelName);
	}
}
