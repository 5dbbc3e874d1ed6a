/*
 * Tests the level-chooser scripts on bubbles, which are named objects with a CircleCollider2D; the
 * Physics2D.Raycast stub reports such a bubble when a point lies within radius 0.5 of its centre.
 * State passes through PlayerPrefs keys such as Current_level, LevelPressed and the per-level star
 * counts, and taps come from Host.Tap or TapAndRun.
 */
using UnityEngine;
using Xunit;

/// <summary>The level chooser with 2D level bubbles.</summary>
public class LevelChooserTests : Scene
{
	static GameObject Bubble(string name, float x, float y)
	{
		GameObject go = Obj(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<CircleCollider2D>();
		return go;
	}

	static LevelBubble LevelBubbleFor(int level, float x)
	{
		// The bubble's name is its level number.
		GameObject go = Bubble(level.ToString(), x, 0);
		go.AddComponent<Animator>();
		LevelBubble bubble = Add<LevelBubble>(go);
		bubble.level = level;
		return bubble;
	}

	[Fact]
	public void BubblesUnlockUpToCurrentLevelAndShowTheirStarSprite()
	{
		PlayerPrefs.SetInt("Current_level", 2);
		PlayerPrefs.SetInt("Levle2_start", 2);
		PlayerPrefs.SetString("LevelPressed", "5");
		LevelBubble open = LevelBubbleFor(2, -1);
		LevelBubble locked = LevelBubbleFor(3, 1);
		Host.Frame();

		Assert.True(open.GetComponent<CircleCollider2D>().enabled);
		Assert.True(open.GetComponent<Animator>().GetBool("Bubble_anim"));
		// Level 2 is unlocked with rating 2, so only star2 shows; level 3 lies past Current_level
		// and stays disabled, still and without stars.
		Assert.Equal(new[] { false, true, false }, new[] { open.star1.activeSelf, open.star2.activeSelf, open.star3.activeSelf });
		Assert.False(locked.GetComponent<CircleCollider2D>().enabled);
		Assert.False(locked.GetComponent<Animator>().GetBool("Bubble_anim"));
		Assert.False(locked.star1.activeSelf || locked.star2.activeSelf || locked.star3.activeSelf);
		Assert.False(open.LevelStatus.activeSelf);
		// Start resets the pressed level from 5 to 0.
		Assert.Equal("0", PlayerPrefs.GetString("LevelPressed"));
	}

	[Fact]
	public void TappedLevelIsStoredAndItsPanelShowsAFifthOfASecondLater()
	{
		PlayButton button = Add<PlayButton>(Obj("PlayButton"));
		button.LevelStatus.SetActive(false);
		Host.Tap(Bubble("7", 0, 0));
		Host.Frame();
		Assert.Equal("7", PlayerPrefs.GetString("LevelPressed"));
		Host.Run(0.16f);
		// At 0.16 s the panel is still hidden, and by 0.20 s it shows.
		Assert.False(button.LevelStatus.activeSelf);
		Host.Run(0.04f);
		Assert.True(button.LevelStatus.activeSelf);

		TapAndRun(Bubble("Play_Btn", 2, 2));
		Assert.True(button.PlayOnPressed.activeSelf);
		Assert.Equal("loading 7", Application.loadedLevelName);
	}

	[Fact]
	public void ExitResetsDarkKeepsAndOtherCollidersHideThePanel()
	{
		PlayButton button = Add<PlayButton>(Obj("PlayButton"));
		PlayerPrefs.SetString("LevelPressed", "4");
		GameObject dark = Bubble("dark", 0, 0), other = Bubble("water", 2, 0), exit = Bubble("Exit_BTN", -2, 0);

		TapAndRun(dark);
		Assert.True(button.LevelStatus.activeSelf);
		// Tapping dark shows the panel but keeps the stored level; tapping any other collider
		// hides it.
		Assert.Equal("4", PlayerPrefs.GetString("LevelPressed"));
		TapAndRun(other);
		Assert.False(button.LevelStatus.activeSelf);
		Assert.Equal("4", PlayerPrefs.GetString("LevelPressed"));

		button.LevelStatus.SetActive(true);
		TapAndRun(exit);
		Assert.False(button.LevelStatus.activeSelf);
		// Exit hides the panel and resets LevelPressed to 0.
		Assert.Equal("0", PlayerPrefs.GetString("LevelPressed"));
	}

	[Fact]
	public void StatusShowsTheLevelAndAddsUpItsStars()
	{
		LavelStatus status = Add<LavelStatus>(Obj("Status"));
		PlayerPrefs.SetString("LevelPressed", "7");
		PlayerPrefs.SetInt("Levle7_start", 2);
		Host.Frame();
		Assert.Equal("Level 7", status.lavelText.text);
		Assert.Equal(new[] { true, true, false }, new[] { status.StartLarg1.activeSelf, status.StartLarg2.activeSelf, status.StartLarg3.activeSelf });

		PlayerPrefs.SetString("LevelPressed", "8");
		Host.Frame();
		// Level 8 has no saved stars, so the next frame clears the stars shown for level 7.
		Assert.False(status.StartLarg1.activeSelf || status.StartLarg2.activeSelf);
	}

	[Fact]
	public void TouchOverA2DColliderShowsThePanel()
	{
		LevelChooserInputHandle handle = Add<LevelChooserInputHandle>(Obj("Input"));
		handle.LaveStatus.SetActive(false);
		Bubble("3", 2, 2);
		// A tap at pixel (240, 400) misses the bubble at (2, 2), so the panel stays hidden;
		// tapping the bubble itself opens it.
		Host.Tap(new Vector2(240, 400));
		Host.Run(0.04f);
		Assert.False(handle.LaveStatus.activeSelf);
		TapAndRun(GameObject.Find("3"));
		Assert.True(handle.LaveStatus.activeSelf);
	}
}
