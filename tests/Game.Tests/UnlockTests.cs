/*
 * Checks that first-run setup writes 1 to the "Current_level" pref only when no level is saved,
 * and that a higher saved level survives. The helper builds the level map inactive, so each bubble
 * gets an Animator before the script starts.
 */
using UnityEngine;
using Xunit;

/// <summary>The first run unlocks level 1; a higher unlock is kept.</summary>
public class UnlockTests : Scene
{
	[Fact]
	public void DevelopersSettingsUnlocksLevelOneOnlyOnFirstRun()
	{
		Add<DevelopersSettings>(Obj("Developers"));
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Current_level"));

		// A saved level of 6 stands in for a later run.
		PlayerPrefs.SetInt("Current_level", 6);
		Add<DevelopersSettings>(Obj("Developers"));
		Host.Frame();
		Assert.Equal(6, PlayerPrefs.GetInt("Current_level"));
	}

	[Fact]
	public void LevelMapUnlocksLevelOneOnlyOnFirstRun()
	{
		LevelMap();
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("Current_level"));

		PlayerPrefs.SetInt("Current_level", 4);
		Levels_script map = LevelMap();
		Host.Frame();
		Assert.Equal(4, PlayerPrefs.GetInt("Current_level"));
		// With level 4 saved, bubble 4's "Bubble_anim" flag should be on.
		Assert.True(Field<GameObject>(map, "Level_bubble4").GetComponent<Animator>().GetBool("Bubble_anim"));
	}

	/// <summary>The level map with every field wired and an Animator on each bubble.</summary>
	internal static Levels_script LevelMap()
	{
		GameObject go = Obj("LevelMap");
		// Unity defers Awake on an inactive object until activation, after the Animators exist.
		go.SetActive(false);
		Levels_script map = Add<Levels_script>(go);
		for (int i = 1; i <= 10; i++)
			Field<GameObject>(map, "Level_bubble" + i).AddComponent<Animator>();
		go.SetActive(true);
		return map;
	}
}
