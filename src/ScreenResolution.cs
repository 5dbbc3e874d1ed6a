using UnityEngine;

public class ScreenResolution : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
        // Kept across scene loads, so the resolution label stays on screen.
        DontDestroyOnLoad(gameObject);
        Screen.SetResolution(480, 800, true);
	}
	
	// Update is called once per frame
	void Update () 
	{
        guiText.text = Screen.currentResolution.width +" X "+ Screen.currentResolution.height;
	}
}
