/*
 * Loads the MainMenu scene when the Escape key is pressed.
 */
using UnityEngine;


public class BackPressedToMain : MonoBehaviour {


	void Update ()
	{
	
		if(Input.GetKeyDown("escape"))
			
		{
			
			MainMenu();
		}


	}

	public void MainMenu()
	{
		Application.LoadLevel("MainMenu");
	}
}
