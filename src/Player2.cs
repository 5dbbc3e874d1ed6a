/*
 * Runs a simpler ring level: Start clears the Ring1 to Ring5 keys in PlayerPrefs, and Update
 * pauses the game and shows Next_level_ui once all five read 1. Taps are raycast from the main
 * camera and handled by the name of the object hit; a tap on "front" calls jump, which pushes
 * upward only the rings below y = -1. The vibration choice is kept only in the field, so it
 * returns to on with each load, and OnGUI mirrors it on the two indicator objects.
 */
using UnityEngine;

public class Player2 : MonoBehaviour {
	
	public GameObject Ring1;
	public GameObject Ring2;
	public GameObject Ring3;
	public GameObject Ring4;
	public GameObject Ring5;
	public GUIText score;
	
	public GameObject vibration_on;
	public GameObject vibration_off;
	public GameObject Next_level_ui;

	
	string obj_name; 
	
	bool vibration = true;
	
	public float up_force = 100;

	
	void Start () {
	Time.timeScale = 1;
	Next_level_ui.SetActive(false);
	
	PlayerPrefs.SetInt("Ring1", 0);
	PlayerPrefs.SetInt("Ring2", 0);
	PlayerPrefs.SetInt("Ring3", 0);
	PlayerPrefs.SetInt("Ring4", 0);
	PlayerPrefs.SetInt("Ring5", 0);
	PlayerPrefs.Save();
	}

void OnGUI () {
	if(vibration)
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

	void Update() {
	
	// Checked every frame, so timeScale is held at 0 for as long as all five keys read 1.
	if( ( PlayerPrefs.GetInt("Ring1") == 1) 
	&& (PlayerPrefs.GetInt("Ring2") == 1) 
	&& (PlayerPrefs.GetInt("Ring3") == 1) 
	&& (PlayerPrefs.GetInt("Ring4") == 1) 
	&& (PlayerPrefs.GetInt("Ring5") == 1))
	{
		Time.timeScale = 0;
		Next_level_ui.SetActive(true);
	}
	
	for (var i = 0; i < Input.touchCount; i++) {
		if (Input.GetTouch(i).phase == TouchPhase.Began) {
		
			if (Input.GetTouch(i).tapCount == 1) {
		
			Touch touch = Input.GetTouch(i);
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
		
				if (Physics.Raycast(ray, out hit, 100)) {
          
				obj_name = hit.transform.gameObject.name;
			
					switch(obj_name)
					{
						case "button":
						break;
				
						case "front":
						jump();
						break;	
				
						case "RE-Play":
						Reload_level();
						break;
				
						case "Next Level":
						// Loads the scene with the next build index.
						Application.LoadLevel(Application.loadedLevel + 1);
						break;
				
						case "Exit":
						Application.Quit();
						break;

						case "vibration_yes":
						// Here false means no vibration: jump vibrates only while the field is
						// true.
						vibration = false;
						break;
				
						case "vibration_no":
						vibration = true;
						break;
					}
			
           
             	
				}
			}
		
			if (Input.GetTouch(i).tapCount == 2) { 
            
			}
		}
    }
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		Application.LoadLevel("MainMenu");
		}   
}

public void jump () {

	
	if(vibration)
		{
		Handheld.Vibrate ();
		}
	
	
	// Rings at or above y = -1 get no push. Each lower ring gets a random sideways force from -50
	// to 50 plus up_force, which is 100 unless the scene sets it.
	if(Ring1.transform.position.y < -1f)
	{
	Ring1.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-50f,50f), up_force)); 
	}
	
	if(Ring2.transform.position.y < -1f)
	{
	Ring2.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-50f,50f), up_force)); 
	}
	
	if(Ring3.transform.position.y < -1f)
	{
	Ring3.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-50f,50f), up_force)); 
	}
	
	if(Ring4.transform.position.y < -1f)
	{
	Ring4.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-50f,50f), up_force)); 
	}
	
	if(Ring5.transform.position.y < -1f)
	{
	Ring5.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-50f,50f), up_force)); 
	}

}
	
	public void Reload_level(){
		Application.LoadLevel(Application.loadedLevel);
		}
    
    public void exit_game(){
		Application.Quit ();
	}
}
