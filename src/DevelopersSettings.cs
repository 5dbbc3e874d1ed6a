using UnityEngine;

public class DevelopersSettings : MonoBehaviour {

	
	void Start () 
	{
	int Current_level = PlayerPrefs.GetInt("Current_level");

		// A missing key reads as 0, so the first run unlocks level 1.
		if(Current_level == 0)
		{
			PlayerPrefs.SetInt("Current_level",1);
			PlayerPrefs.Save();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
