/*
 * Checks the loading-screen scripts against Host's frame clock. Each test adds one script to a
 * fresh scene and advances frames or seconds. It then asserts on the loaded level name, the
 * spawned clones or component values.
 */
using UnityEngine;
using Xunit;

/// <summary>The loading screens.</summary>
public class LoadingTests : Scene
{
	public LoadingTests()
	{
		// This runs after the base constructor's NewScene, so the list is set on a reset Host. As
		// the Level1/Level2 case below also shows, the second name is the one a next-scene load
		// reaches.
		Host.SetScenes("loading 4", "Level4");
	}

	[Fact]
	public void LoadingSpawnsItsPrefabsAndLoadsTheLevelAfterItsSeconds()
	{
		Loading loading = Add<Loading>(Obj("Loading"));
		loading.level = 4;
		loading.Background.SetActive(false);
		Host.Frame();
		Assert.True(GameObject.Find("Background(Clone)"));
		Assert.True(GameObject.Find("RingandToss(Clone)"));
		// Running 1.96 s and then 0.04 s brackets the two-second wait: no level before it, Level4
		// at it, and the spawned background is gone once the level loads.
		Host.Run(1.96f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal("Level4", Application.loadedLevelName);
		Assert.False(GameObject.Find("Background(Clone)"));
	}

	[Fact]
	public void IndicatorCountsThePercentAndLoadsTheNextSceneAt99()
	{
		GUIText text = Obj("Indicator").AddComponent<GUIText>();
		text.gameObject.AddComponent<LoadingIndicator>();
		// Half a second reads 50 %, so the count climbs 100 per second. The load is asserted
		// between 0.96 s and 1.0 s, the window where the count passes 99.
		Host.Run(0.5f);
		Assert.Equal("Loading... 50 %", text.text);
		Host.Run(0.46f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void NextScreenAfterATenthOfASecondAndNextSceneAtOnce()
	{
		Add<LoadNextScreen>(Obj("Next"));
		// A tenth of a second alone does not load, but the following frame does. LoadNextScene
		// below loads on its first frame.
		Host.Run(0.1f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Frame();
		Assert.Equal("Level4", Application.loadedLevelName);

		// NewScene resets Host, so the scene list must be set again; with Level1 first, the next
		// scene is Level2.
		NewScene();
		Host.SetScenes("Level1", "Level2");
		Add<LoadNextScene>(Obj("Next"));
		Host.Frame();
		Assert.Equal("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void BlinkingLoaderFadesItsTextureWhileItLoadsTheNextScene()
	{
		loadingLevelWithBlink loader = Add<loadingLevelWithBlink>(Obj("Blink"));
		loader.speed = 10;
		// The target is kept across the load so its alpha can still be read after Level4 loads in
		// the same frame.
		DontDestroyOnLoad(loader.target.gameObject);
		Host.Frame();
		// One frame at speed 10 takes alpha from 1 down by 0.02 times speed, to 0.8, checked to
		// four decimals.
		Assert.Equal(1 - 0.02f * 10, loader.target.color.a, 4);
		Assert.Equal("Level4", Application.loadedLevelName);
	}

	[Fact]
	public void ResizedSplashFitsTheViewAndMovesOnAfterHalfASecond()
	{
		call_resize1 splash = Add<call_resize1>(Obj("Splash"));
		splash.theCamera = Camera.main;
		// The sprite is 2 by 4; the scale asserted below, 3 by 2.5, is what fitting it to the main
		// camera's view yields.
		splash.bg.AddComponent<SpriteRenderer>().sprite = new Sprite(2, 4);
		Host.Frame();
		Assert.Equal(3f, splash.bg.transform.localScale.x, 4);
		Assert.Equal(2.5f, splash.bg.transform.localScale.y, 4);
		// Running 0.46 s and then 0.04 s brackets the half-second wait before Level4.
		Host.Run(0.46f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.04f);
		Assert.Equal("Level4", Application.loadedLevelName);
	}

	/// <summary>
	/// Forwards to Object.DontDestroyOnLoad so the test can call it unqualified.
	/// </summary>
	static void DontDestroyOnLoad(GameObject go)
	{
		Object.DontDestroyOnLoad(go);
	}
}
