/*
 * Runs a timed round in which tapping the "front" object launches the five rings, while Update
 * counts down from 120 seconds and draws the clock. The round is won once all five Ring keys in
 * PlayerPrefs read 1, and it is lost when "front" is tapped after the clock has reached zero. Both
 * outcomes freeze time and show a panel.
 */
using UnityEngine;

public class Player3 : MonoBehaviour {


	public GameObject Ring1;
	public GameObject Ring2;
	public GameObject Ring3;
	public GameObject Ring4;
	public GameObject Ring5;

	public GUIText time_remains;

	public GameObject vibration_on;
	public GameObject vibration_off;
	public float up_force =100;

	public GameObject Game_overUi;
	public GameObject Next_level_ui;


	private string obj_name;


	public float game_time; 
	
	
	
	private bool vibration= true;


	


	
	// Use this for initialization
	void Start () {


		game_time = 120;

		// Time.timeScale is global and a finished round leaves it at 0, so it must be reset here
		// or a reloaded scene would start frozen.
		Time.timeScale = 1.0f;

		Game_overUi.SetActive(false);

		Next_level_ui.SetActive(false);


		// Clears the win flags so no ring counts as done; Update waits for all five to read
		// exactly 1.
		PlayerPrefs.SetInt("Ring1",0);

		PlayerPrefs.SetInt("Ring2",0);
		
		PlayerPrefs.SetInt("Ring3",0);
		
		PlayerPrefs.SetInt("Ring4",0);
		
		PlayerPrefs.SetInt("Ring5",0);
		
		
		
		
		
		PlayerPrefs.Save();


		
		
		
		
		
		
	}

	
	// Update is called once per frame


	void OnGUI ()
	{


		if(vibration == true){

			vibration_on.SetActive(true);

			vibration_off.SetActive(false);


		}else{

			vibration_on.SetActive(false);

			vibration_off.SetActive(true);



		}
		
		

		
	}
	
	void Update () {


		// This check runs before the countdown. Once time freezes, deltaTime is 0 on later frames,
		// so the clock holds still.
		if(PlayerPrefs.GetInt ("Ring1") == 1 &&PlayerPrefs.GetInt ("Ring2") == 1 &&PlayerPrefs.GetInt ("Ring3") == 1&&PlayerPrefs.GetInt ("Ring4") == 1 &&PlayerPrefs.GetInt ("Ring5") == 1 ){


			Time.timeScale = 0.0f;


			Next_level_ui.SetActive(true);




		}


		
		game_time -= Time.deltaTime;
		
		// The clamp keeps the display from going negative and lets the exact game_time == 0 test
		// on a "front" tap match.
		if(game_time < 0 ){
			
			game_time =0;
			
		}
		
		
		// The cast binds before % and /, so only whole seconds are split. For example, 75.6
		// becomes 75, which gives minutes 1 and seconds 15, shown as 01:15.
		int seconds =  (int)game_time %60;
		int minutes = (int)game_time /60;
		
		
		string minuteString = string.Empty + minutes;
		string secondsString = string.Empty + seconds;
		
		
		
		if(minutes < 10){
			
			minuteString = "0"+minutes;
			
		}
		
		if(seconds < 10){
			
			secondsString = "0"+seconds;
		}
		
		
		time_remains.text = minuteString + ":" + secondsString;
		
		
		
		// Only touches that begin this frame as a single tap are handled. Each casts a ray from
		// the main camera up to 100 units and acts on the name of the object hit.
		for (int i=0; i < Input.touchCount; i++) {

			if(Input.GetTouch(i).phase == TouchPhase.Began){
				
				if(Input.GetTouch(i).tapCount == 1){

					Touch touch = Input.GetTouch(i);
					
					
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					
					
					RaycastHit hit;
					
					
					if (Physics.Raycast(ray, out hit,100))
					{
						
						
						obj_name = hit.transform.gameObject.name;
						
						switch(obj_name){
						case "button":

							break;
					
						case"front":

							if(game_time > 0){

								jump();
					
								}else if(game_time == 0){

								Game_overUi.SetActive(true);


								Time.timeScale = 0;
								
							}
							
							break;
							
						case "RE-Play":

							Reload_level();

							
							break;
							
						case "Next Level":
							
							Application.LoadLevel(Application.loadedLevel+1);
							
							break;
							
						case "Main Menu":
							
							Application.LoadLevel("MainMenu");
							
							break;
						case "Exit":
							
							Application.Quit();
							
							break;
						// The names run against the value: vibration_yes turns vibration off. The
						// choice is not saved.
						case "vibration_yes":
							
							vibration = false;
							
							break;
						case "vibration_no":


							vibration = true;
							
							break;

							



						}
						
					}
					
				}
				
				
				if(Input.GetTouch(i).tapCount == 2){
					
					
					
				}
				
				
				
				
				
			}
			
			
		}
		
		
		
		
		
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("MainMenu");
			
		}
		
		
		
	}



	/// <summary>
	/// Pushes each ring below y = -1 up by up_force, with a random sideways force between -50 and
	/// 50. Rings at or above -1 get no force.
	/// </summary>
	public void jump(){

		if(vibration == true){
			
			Handheld.Vibrate ();

			
			
		}




 		if(Ring1.transform.position.y < -1){

			Ring1.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));


		}

		if(Ring2.transform.position.y < -1){

			Ring2.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}

		
		if(Ring3.transform.position.y < -1){
			
			Ring3.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}


		
		if(Ring4.transform.position.y < -1){
			
			Ring4.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}

		


		
		if(Ring5.transform.position.y < -1){
			
			Ring5.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}
	







	}



	public void Reload_level(){

		Application.LoadLevel(Application.loadedLevel);



	}
	public void exit_game(){
		
		Application.Quit ();
		
		
		
	}

}
