/*
 * Shows and changes the saved vibration setting on the settings screen. Start loads it from the
 * Vibration key, touches on the named objects change and save it, and OnGUI shows the matching on
 * or off object.
 */
using UnityEngine;

public class Settings : MonoBehaviour {



	
	string obj_name;
	public GameObject vibration_on;
	public GameObject vibration_off;


	private bool vibration = true;



	// Use this for initialization
	void Start () {

		// A missing key reads 0, so vibration starts off until it is set; values other than 0 or 1
		// keep the default of true.
		if(PlayerPrefs.GetInt("Vibration") == 0)
		{
			vibration = false;
		}
		else if(PlayerPrefs.GetInt("Vibration") ==1)
		{
			vibration = true;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{

	for(int i = 0; i < Input.touchCount; i++) 
		{
			if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{
				if (Input.GetTouch (i).tapCount == 1) 
				{//as singsle tab
					
					Touch touch = Input.GetTouch(i);
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					RaycastHit hit;
					
					if ( Physics.Raycast(ray,out hit,100) )
					{
						obj_name = hit.transform.gameObject.name;
						
						switch(obj_name)
						{
						case "vibration_yes":
							
							vibration = false;
							PlayerPrefs.SetInt("Vibration",0);
							PlayerPrefs.Save();

							break;
						
						case "vibration_no":
							// Turning vibration on vibrates once right away.
							Handheld.Vibrate();
							vibration = true;
							PlayerPrefs.SetInt("Vibration",1);
							PlayerPrefs.Save();

							break;

						default:
							
							break;
						}
						
					}
				}
				//================== single tab over
				
				
				if( Input.GetTouch(i).tapCount == 2 ) //as doble tab
				{
					

					
				}
			}
		}




		// Escape returns to the MainMenu scene.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
            Application.LoadLevel("MainMenu");
		}

	}

    /// <summary>
    /// OnGUI can run several times per frame, and it sets both objects on every call, so they track
    /// the field.
    /// </summary>
    void OnGUI()
    {
        if (vibration == true)
        {
            vibration_on.SetActive(true);
            vibration_off.SetActive(false);
        }
        else
        {
            vibration_on.SetActive(false);
            vibration_off.SetActive(true);
        }
    }
}
