using UnityEngine;

/// <summary>
/// Prepares a green, bold italic, 20-point text style at start. OnGUI draws nothing with it.
/// </summary>
public class Score : MonoBehaviour {


	public Texture2D textureToDisplay; 
	GUIStyle TextStyle  = new GUIStyle();
	// Use this for initialization

	void Start ()
	{
		TextStyle.normal.textColor = Color.green;  
		TextStyle.fontSize = 20;
		TextStyle.fontStyle = FontStyle.BoldAndItalic;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnGUI()
	{
	
	}

}
