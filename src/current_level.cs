/*
 * Draws a badge image in the top-right corner with a white bold italic level label over it.
 */
using UnityEngine;

public class current_level : MonoBehaviour {
	public Texture2D textureToDisplay;
	public int level;
	private GUIStyle TextStyle = new GUIStyle();

	// Use this for initialization
	void Start () {
		TextStyle.normal.textColor = Color.white;
		TextStyle.fontSize = 20;
		TextStyle.fontStyle = FontStyle.BoldAndItalic;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	void OnGUI()
	{
		// A 100-pixel square inset 10 pixels from the top and right; at width 480 its center is
		// (420, 60), so the label starts at (385, 50).
		Rect sr =new Rect(Screen.width - 110, 10, 100, 100);
		GUI.DrawTexture(sr, textureToDisplay, ScaleMode.ScaleToFit, true, 1.0F);
		 
		GUI.Label(new Rect(sr.center.x-35, sr.center.y-10,50, 100), "Level " + level.ToString(), TextStyle);
		



	}
}
