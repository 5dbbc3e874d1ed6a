/*
 * Exercises Levels_script on a map with ten numbered level buttons and reads its GameObject fields
 * by name through Part. Each test sets the unlocked level and the star ratings in PlayerPrefs
 * before Open builds the scene.
 */
using UnityEngine;
using Xunit;

/// <summary>The level map, Levels_script.</summary>
public class LevelMapTests : Scene
{
	Levels_script map;

	GameObject Part(string name) { return Field<GameObject>(map, name); }

	void Open(int unlocked)
	{
		PlayerPrefs.SetInt("Current_level", unlocked);
		map = UnlockTests.LevelMap();
		for (int i = 1; i <= 10; i++)
			Button(i.ToString(), -3 + 2 * ((i - 1) % 5), 2 * ((i - 1) / 5));
		Host.Frame();
	}

	[Fact]
	public void StartAnimatesUnlockedBubblesAndShowsOneSmallStarForTheRating()
	{
		PlayerPrefs.SetInt("Levle1_start", 2);
		PlayerPrefs.SetInt("Levle2_start", 3);
		PlayerPrefs.SetInt("Levle4_start", 1);
		Open(3);
		Assert.True(Part("Level_bubble3").GetComponent<Animator>().GetBool("Bubble_anim"));
		Assert.False(Part("Level_bubble4").GetComponent<Animator>().GetBool("Bubble_anim"));
		Assert.Equal(new[] { false, true, false }, new[] { Part("Star1_Level1").activeSelf, Part("Star2_Level1").activeSelf, Part("Star3_Level1").activeSelf });
		Assert.True(Part("Star3_Level2").activeSelf);
		// Level 4 has a rating but is locked (only 3 levels are unlocked), so its small star stays
		// off.
		Assert.False(Part("Star1_Level4").activeSelf);
		Assert.False(Part("level_window").activeSelf);
		Assert.False(Part("level1").activeSelf);
		Assert.False(Part("big_star1").activeSelf);
	}

	[Fact]
	public void TapSetsBigStarsCumulativelyAndOpensOnlyUnlockedPages()
	{
		PlayerPrefs.SetInt("Levle2_start", 2);
		PlayerPrefs.SetInt("Levle5_start", 3);
		Open(3);
		TapAndRun(GameObject.Find("2"));
		// Big stars are cumulative: rating 2 lights big_star1 and big_star2.
		Assert.Equal(new[] { true, true, false }, new[] { Part("big_star1").activeSelf, Part("big_star2").activeSelf, Part("big_star3").activeSelf });
		Assert.True(Part("level_window").activeSelf);
		Assert.True(Part("level2").activeSelf);

		TapAndRun(Button("Exit_BTN", 4, 4));
		Assert.False(Part("level_window").activeSelf);
		Assert.False(Part("level2").activeSelf);
		Assert.False(Part("big_star1").activeSelf);

		TapAndRun(GameObject.Find("5"));
		Assert.True(Part("big_star3").activeSelf);
		Assert.False(Part("level_window").activeSelf);
		// Level 5 is locked: its big stars are set, but the window and page stay closed.
		Assert.False(Part("level5").activeSelf);
	}

	[Fact]
	public void PlayLoadsTheTappedLevelsLoadingScene()
	{
		Open(3);
		GameObject play = Button("play", 4, 4);
		TapAndRun(GameObject.Find("3"));
		TapAndRun(play);
		Assert.Equal("loading 3", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeAndSceneButtonsLoadTheirScenes()
	{
		Open(1);
		PressAndRun(KeyCode.Escape);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		for (int i = 2; i <= 7; i++)
		{
			// A fresh map is opened before each message, since the previous one loaded a scene.
			Open(1);
			map.gameObject.SendMessage("load_scens" + i, null);
			Host.Frame();
			Assert.Equal("Level" + i, Application.loadedLevelName);
		}
	}
}
