/*
 * Draws a start menu with immediate-mode GUI: a 1024x768 background centred on the screen, and a
 * New Game button below it that loads the level1 scene.
 */
using UnityEngine;

public class GSBootstrap : MonoBehaviour {
	

	public GUISkin gsmenuSkin;
	private float ScreenX, ScreenY;
	public Texture2D bgImage;
	public Texture2D newGameN;
	public Texture2D newGameH; 

	void Start () {
		
	}

	void drawBackgroundImage()
	{
		GUILayout.BeginArea(new Rect(ScreenX/2-512f,ScreenY/2-384f,1024f,768f),bgImage);
		GUILayout.EndArea();
	}
	
	void drawNavigationArea()
	{
		GUILayout.BeginArea(new Rect(ScreenX/2-50f,ScreenY/2+230,100f,30));
		if(GUILayout.Button("New Game"))
		{
			Application.LoadLevel("level1");
		}
		GUILayout.EndArea();
	}
	
	void OnGUI()
	{
		GUI.skin = gsmenuSkin;
		// These are refreshed on every GUI pass, before the draw helpers run, because the helpers
		// centre their areas from these values.
		ScreenX = Screen.width;
		ScreenY = Screen.height;
		GUILayout.BeginArea(new Rect(0,0,ScreenX,ScreenY));
		drawBackgroundImage();
		drawNavigationArea();
		GUILayout.EndArea();
	}
}
