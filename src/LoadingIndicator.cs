/*
 * Shows time since load as a percent, so 0.5 seconds reads 50, and loads the next scene at 99.
 */
using UnityEngine;

public class LoadingIndicator : MonoBehaviour {

	float loadingTime;

	// Update is called once per frame
	void Update ()
	{
		loadingTime = Time.timeSinceLevelLoad*100;
		
		guiText.text = "Loading... "+ ((int)loadingTime) + " %";
		if(loadingTime >= 99)
		{
			Application.LoadLevel( Application.loadedLevel +1);
		}
	}
}
