/*
 * Runs a settings and corner menu whose sound, music and vibration switches are stored as
 * PlayerPrefs ints, where 0 means enabled and 1 means disabled, so a missing key defaults to
 * enabled. Taps only write PlayerPrefs. OnGUI then swaps the ON/OFF icons to match, and Update
 * applies the values to the global volume and the "BackgroundMusic" object every frame. Start must
 * locate that object before Update uses it.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	private string obj_name;

	private int sound;
	private int music;
	private int vibration;


	public GameObject Corner_menu ;

	public GameObject Sound_ui_ON;
	public GameObject Sound_ui_OFF;

	public GameObject Music_ui_ON;
	public GameObject Music_ui_OFF;

	public GameObject Vibration_ui_ON;
	public GameObject Vibration_ui_OFF;

	private AudioSource background;
	private AudioSource bubble_press;

	public GameObject Music_bg;

	// Use this for initialization
	void Start () {

		// Looked up by name, so an object called "BackgroundMusic" must exist when Start runs,
		// because Update uses it unchecked.
		Music_bg = GameObject.Find ("BackgroundMusic");

		sound = PlayerPrefs.GetInt ("Sound");
		music = PlayerPrefs.GetInt ("Music");
		vibration = PlayerPrefs.GetInt ("Vibration");

		Sound_ui_ON.SetActive (true);
		Music_ui_ON.SetActive (true);
		Vibration_ui_ON.SetActive (true);

		Sound_ui_OFF.SetActive (false);
		Music_ui_OFF.SetActive (false);
		Vibration_ui_OFF.SetActive (false);

		// This object needs at least two AudioSource components. Their order on it decides which
		// one becomes background and which becomes bubble_press.
		AudioSource [] sources = GetComponents<AudioSource> (); 
		background = sources [0];
		bubble_press = sources [1];
	}

	void OnGUI(){
		
		// OnGUI can run several times a frame. Re-reading PlayerPrefs here is what makes the icons
		// follow a tap. Values other than 0 or 1 leave the icons as they were.
		if (PlayerPrefs.GetInt ("Sound") == 0) {
			
			
			Sound_ui_ON.SetActive(true);
			Sound_ui_OFF.SetActive(false);
			
		} else if(PlayerPrefs.GetInt ("Sound") == 1){
			
			Sound_ui_ON.SetActive(false);
			Sound_ui_OFF.SetActive(true);
		}


		
		if (PlayerPrefs.GetInt ("Music") == 0) {
			
			
			Music_ui_ON.SetActive(true);
			Music_ui_OFF.SetActive(false);
			
		} else if(PlayerPrefs.GetInt ("Music") == 1){
			
			Music_ui_ON.SetActive(false);
			Music_ui_OFF.SetActive(true);
		}


		if (PlayerPrefs.GetInt ("Vibration") == 0) {
			
			
			Vibration_ui_ON.SetActive(true);
			Vibration_ui_OFF.SetActive(false);
			
		} else if(PlayerPrefs.GetInt ("Vibration") == 1){
			
			Vibration_ui_ON.SetActive(false);
			Vibration_ui_OFF.SetActive(true);
		}

	}

	// Update is called once per frame
	void Update () {

		// A stored 1 mutes every sound in the scene through the global AudioListener.volume, and 0
		// restores full volume.
		if (PlayerPrefs.GetInt ("Sound") == 1) {
			
			AudioListener.volume = 0;
		}else if(PlayerPrefs.GetInt ("Sound") == 0) {
			
			AudioListener.volume = 1;
		}

		// Music is re-applied every frame. The isPlaying checks keep Play from restarting the
		// track and Pause from being repeated.
		if(PlayerPrefs.GetInt ("Music") == 0){

			if(!Music_bg.GetComponent<AudioSource>().isPlaying)
				Music_bg.GetComponent<AudioSource>().Play();

		}else if(PlayerPrefs.GetInt ("Music") == 1){

			if(Music_bg.GetComponent<AudioSource>().isPlaying)
			Music_bg.GetComponent<AudioSource>().Pause();

		}


		for (int i=0;i<Input.touchCount;i++){//Iterating through all the existing touches.
			
			Touch          touch    = Input.GetTouch (i);
			
			if (touch.phase == TouchPhase.Began)
			{
				
				if (Input.GetTouch(i).tapCount == 1){
					
					// Construct a ray from the current touch coordinates
					Ray	ray	=	Camera.main.ScreenPointToRay (touch.position);
					RaycastHit Hit;
					if (Physics.Raycast (ray, out Hit, 100.0f)){
						
						
						//Must be assigned a collider component
						
						obj_name = Hit.transform.gameObject.name;
						
						
						
						switch (obj_name){
							
						case "Trigger_BTN":
							
							// Flips the Animator bool "show_menu", so each tap alternates between
							// showing and hiding the corner menu.
							bool show = Corner_menu.GetComponent<Animator>().GetBool("show_menu");
							
							if(show){
								
								Corner_menu.GetComponent<Animator>().SetBool("show_menu",false);
								
							}else{
								
								Corner_menu.GetComponent<Animator>().SetBool("show_menu",true);
								
							}

							break;
							
						case "Sound_ON":

							// Tapping the visible ON icon stores 1, meaning off, and the OFF icons
							// below store 0. OnGUI then swaps the icons.
							PlayerPrefs.SetInt ("Sound", 1);
							PlayerPrefs.Save();

							break;
							
						case "Sound_OFF":

							PlayerPrefs.SetInt ("Sound", 0);
							PlayerPrefs.Save();

							break;
							
							
						case "Music_ON":
							
							PlayerPrefs.SetInt ("Music", 1);
							PlayerPrefs.Save();

							Music_bg.GetComponent<AudioSource>().Pause();

							break;
							
						case "Music_OFF":
							
							PlayerPrefs.SetInt ("Music", 0);
							PlayerPrefs.Save();

							Music_bg.GetComponent<AudioSource>().Play();

							break;
							
							
						case "Vibration_ON":
							
							PlayerPrefs.SetInt ("Vibration", 1);
							PlayerPrefs.Save();						
							break;
							
						case "Vibration_OFF":
							
							// The device vibrates once at the moment vibration is switched back
							// on, before 0 is stored.
							Handheld.Vibrate();

							PlayerPrefs.SetInt ("Vibration", 0);
							PlayerPrefs.Save();						
							break;

						case "back_":
							
							// "back_" goes to "MainMenu", "back" goes to "Levels", and "back2"
							// quits the application.
							Application.LoadLevel("MainMenu");
							
							break;
							
						case "back":
							
							Application.LoadLevel("Levels");
							
							break;
							
							
						case "back2":
							
							exit_game();
							
							break;
							
						}//end of switch
						
					}//end of main canvas if
					
				}//end of tap count 1
				
				
				if(Input.GetTouch(i).tapCount == 2){
					
				}//end of double tap if
			}
		}//end of touch if

		
	}//end of update

	public void exit_game(){
		Application.Quit();
	}
}
