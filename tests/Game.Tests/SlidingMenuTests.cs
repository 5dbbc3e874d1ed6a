/*
 * Checks crMenu as held by MenuHolder. MenuHolder forwards Update and OnGUI to the menu and
 * receives OnClicked with the clicked item's action. The test hides, activates and deactivates the
 * menu. It reads the menu's position and alpha, the drawn rects and contents, and the action
 * received.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The sliding menu crMenu, which another script holds and drives.</summary>
public class SlidingMenuTests : Scene
{
	/// <summary>A script that holds the menu as the game's scripts would, and is its Parent.</summary>
	class MenuHolder : MonoBehaviour
	{
		public crMenu menu = new crMenu();
		public string clicked;

		void Update() { menu.Update(); }

		void OnGUI() { menu.OnGUI(); }

		/// <summary>
		/// This method is private and is reached by message from the menu, by name.
		/// </summary>
		void OnClicked(string action) { clicked = action; }
	}

	[Fact]
	public void MenuSlidesInFadesInSendsClicksAndSlidesOut()
	{
		MenuHolder holder = Obj("Menus").AddComponent<MenuHolder>();
		crMenu menu = holder.menu;
		Texture2D icon = new Texture2D();
		menu.targetPos = new Rect(100, 100, 200, 300);
		menu.menuItems = new[]
		{
			new crMenuItem { menuText = "Play", menuAction = "play" },
			new crMenuItem { menuText = "Options", menuImage = icon, menuAction = "options" },
			new crMenuItem { menuText = "Quit", menuAction = "quit" },
		};
		menu.Parent = holder.gameObject;
		// Hide puts the menu at x = -100, and nothing is drawn while it is hidden.
		menu.Hide();
		Assert.Equal(-100f, menu.Pos.x);
		Host.Frame();
		Assert.Empty(Host.Drawn);

		menu.Activate();
		// At 0.4 s the menu is at x = 20 with alpha 0.2, and by 0.7 s it is at 100 with alpha 1.
		Host.Run(0.4f);
		Assert.Equal(20f, menu.Pos.x, 3);
		Assert.Equal(0.2f, menu.Alpha, 3);
		Host.Run(0.3f);
		Assert.Equal(100f, menu.Pos.x);
		Assert.Equal(1f, menu.Alpha);
		// The 300-high target splits into three 100-high rows from y = 100. The item with an image
		// draws the image instead of its text.
		Assert.Equal(new[] { new Rect(100, 100, 200, 100), new Rect(100, 200, 200, 100), new Rect(100, 300, 200, 100) }, Host.Drawn.Select(d => d.rect));
		Assert.Equal(new object[] { "Play", icon, "Quit" }, Host.Drawn.Select(d => d.content));

		// The point (150, 250) falls in the second row, y 200 to 300, so the options action is
		// sent.
		Host.Click(150, 250);
		Host.Frame();
		Assert.Equal("options", holder.clicked);

		menu.Deactivate();
		Host.Run(0.3f);
		// Leaving, the menu moves past x = 100 while it fades; after 0.7 s in all it is back at
		// -100 and no longer drawn.
		Assert.True(menu.Pos.x > 100 && menu.Alpha < 1);
		Host.Run(0.4f);
		Assert.Equal(-100f, menu.Pos.x);
		Host.Frame();
		Assert.Empty(Host.Drawn);
	}
}
