/*
 * Runs the small scene helper scripts through the test host and checks what they leave behind:
 * spawned clones, objects kept across Application.LoadLevel, the Screen size, sprite scale,
 * recorded GUI drawings and gizmos, the ray-picked box and console output.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The scene helpers.</summary>
public class HelperTests : Scene
{
	[Fact]
	public void CreateBGMakesOneBackground()
	{
		Add<CreateBG>(Obj("Creator"));
		Host.Run(1);
		Assert.True(GameObject.Find("BG(Clone)"));
		// A full second passes, yet the clone is never cloned again, so the creator spawns BG only
		// once.
		Assert.Null(GameObject.Find("BG(Clone)(Clone)"));
	}

	[Fact]
	public void KeptObjectsSurviveALevelLoad()
	{
		DoNotDestroyeGameObjects keeper = Obj("Keeper").AddComponent<DoNotDestroyeGameObjects>();
		keeper.gameObject1 = Obj("Music");
		keeper.gameObject3 = Obj("Score");
		GameObject other = Obj("Level thing");
		// The keeper gets one frame before the load; after the load only the keeper and its
		// assigned objects remain.
		Host.Frame();
		Application.LoadLevel("Level2");
		Host.Frame();
		Assert.True(keeper.gameObject);
		Assert.True(GameObject.Find("Music"));
		Assert.True(GameObject.Find("Score"));
		Assert.False(other);
	}

	[Fact]
	public void ScreenResolutionIsSetKeptAndShown()
	{
		Screen.SetResolution(1280, 720, true);
		GameObject label = Obj("Resolution");
		label.AddComponent<GUIText>();
		label.AddComponent<ScreenResolution>();
		Application.LoadLevel("Levels");
		Host.Frame();
		Host.Frame();
		// The 1280 by 720 size set earlier does not last: after Levels loads and two frames pass,
		// the screen is 480 by 800, and the label, kept through the load, shows that size.
		Assert.Equal(480, Screen.width);
		Assert.Equal(800, Screen.height);
		Assert.True(label);
		Assert.Equal("480 X 800", label.GetComponent<GUIText>().text);
	}

	[Fact]
	public void ResizeFitsTheSpriteToTheView()
	{
		call_resize resize = Add<call_resize>(Obj("Resize"));
		resize.theCamera = Camera.main;
		resize.bg.AddComponent<SpriteRenderer>().sprite = new Sprite(3, 5);
		Host.Frame();
		Assert.Equal(2f, resize.bg.transform.localScale.x, 4);
		Assert.Equal(2f, resize.bg.transform.localScale.y, 4);
	}

	[Fact]
	public void CurrentLevelDrawsItsBadgeTopRight()
	{
		current_level badge = Obj("Badge").AddComponent<current_level>();
		badge.level = 12;
		badge.textureToDisplay = new Texture2D();
		Host.Frame();
		// The label sits 15 pixels right of and 40 pixels below the badge texture's corner (385 -
		// 370, 50 - 10).
		Assert.Equal(new Rect(370, 10, 100, 100), Host.Drawn.Single(d => d.what == "Texture").rect);
		Drawing label = Host.Drawn.Single(d => d.what == "Label");
		Assert.Equal("Level 12", label.content);
		Assert.Equal(new Rect(385, 50, 50, 100), label.rect);
	}

	[Fact]
	public void GizmoIsACubeAtTheObject()
	{
		DrawGizmo gizmo = Obj("Pin").AddComponent<DrawGizmo>();
		gizmo.transform.position = new Vector3(1, 2, 3);
		gizmo.cubeSize = 0.5f;
		Host.DrawGizmos();
		Drawing cube = Host.Drawn.Single();
		Assert.Equal("Cube", cube.what);
		// A drawn cube records its x, y and size in a Rect; the z of 3 is not kept.
		Assert.Equal(new Rect(1, 2, 0.5f, 0.5f), cube.rect);
	}

	[Fact]
	public void CenterRayKeepsTheLastBoxItHit()
	{
		GameObject eye = Button("Center", 0, 0);
		eye.AddComponent<rayForCenter>();
		GameObject box = Button("Box3", 0, 0);
		box.transform.position = new Vector3(0, 0, 5);
		Host.Frame();
		Assert.Same(box.transform, rayForCenter.LevelBox);
		box.transform.position = new Vector3(5, 0, 5);
		Host.Frame();
		// LevelBox still holds the box after it moves to x 5, and a box farther along the line at
		// z 20 does not replace it.
		Assert.Same(box.transform, rayForCenter.LevelBox);
		Button("Box4", 0, 0).transform.position = new Vector3(0, 0, 20);
		Host.Frame();
		Assert.Same(box.transform, rayForCenter.LevelBox);
	}

	[Fact]
	public void RingPositionAndThemesLog()
	{
		StringWriter log = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(log);
		try
		{
			GameObject ring = Obj("Ring1");
			ring.transform.position = new Vector3(1.5f, -2, 0);
			ring.AddComponent<Ring_position>();
			Host.Frame();
			ScriptForLevels themes = Obj("Themes").AddComponent<ScriptForLevels>();
			themes.gameObject.SendMessage("Theme2", null);
		}
		finally
		{
			// Restoring Console.Out in finally keeps a failed run from leaving output redirected
			// for later tests.
			Console.SetOut(console);
		}
		Assert.Equal(new[] { "X = 1.5   y = -2  Z = 0", "Theme2 method invoked" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}
}
