using UnityEngine;

public class LoadNextScreen : MonoBehaviour {



	public GUIText Loading_remains;			

	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1f;
	}

	void OnGUI()
	{				
	}
	
	// Update is called once per frame
	void Update ()
	{								
		// After a tenth of a second, loads the scene next in build order.
		if (Time.timeSinceLevelLoad > 0.1f) 
		{						
			Application.LoadLevel (Application.loadedLevel + 1);
		}
	}
}
