/*
 * Runs a ring level of up to six rings whose progress is read from PlayerPrefs. Start clears Score
 * and Complete_1 to Complete_8, restores the saved vibration choice and hides the next-level
 * panel. Update turns single taps into actions by the name of the object hit, and Space plays the
 * bubble feedback. jump pushes each of rings 1 to 6 whose Complete key is still 0. FixedUpdate
 * checks those keys against the rule for Level and, once the rule is met, shows the panel and
 * freezes time after one second.
 */
using UnityEngine;

public class Player8_1 : MonoBehaviour {

	
	public GameObject Ring1;
	public GameObject Ring2;
	public GameObject Ring3;
	public GameObject Ring4;
	public GameObject Ring5;
	public GameObject Ring6;

	
	
	
	
	private AudioSource background;
	private AudioSource bubble_press;
	
	
	public ParticleSystem Bubbles;
	
	
	public GameObject pressed;
	
	/// <summary>
	/// Selects the win rule in FixedUpdate. Only 1 to 9 have a case, and any other value never ends
	/// the level.
	/// </summary>
	public int Level;
	
	private bool ring1_inside;
	private bool ring2_inside;
	private bool ring3_inside;
	private bool ring4_inside;
	private bool ring5_inside;
	private bool ring6_inside;
	

	
	public GameObject vibration_on;
	public GameObject vibration_off;
	
	public GameObject Next_level_ui;
	
	
	private string obj_name;
	
	
	
	
	
	
	
	private bool vibration= true;
	
	
	
	/// <summary>
	/// Upward part of each push in jump. It is 0 unless set in the Inspector.
	/// </summary>
	public float up_force;
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1.0f;

		PlayerPrefs.SetInt("Score",0);
		PlayerPrefs.Save ();


		// The Complete keys are only ever set to 0 in this class. The win checks and jump treat
		// any value above 0 as a finished ring, so jump stops pushing that ring.
		PlayerPrefs.SetInt ("Complete_1",0);
		PlayerPrefs.SetInt ("Complete_2",0);
		PlayerPrefs.SetInt ("Complete_3",0);
		PlayerPrefs.SetInt ("Complete_4",0);
		PlayerPrefs.SetInt ("Complete_5",0);
		PlayerPrefs.SetInt ("Complete_6",0);
		PlayerPrefs.SetInt ("Complete_7",0);
		PlayerPrefs.SetInt ("Complete_8",0);
		PlayerPrefs.Save ();

		// The order of AudioSource components matters: index 0 is kept as background and index 1
		// plays on each press. With fewer than two, the indexing throws.
		AudioSource[] parentAudios = GetComponents<AudioSource>();
		
		background = parentAudios [0];
		bubble_press = parentAudios [1];

		
		Next_level_ui.SetActive(false);
		
		
		
		// A missing Vibration key reads as 0, so vibration starts off until a vibration_no tap
		// stores 1. A stored value other than 0 or 1 keeps the default of true.
		if(PlayerPrefs.GetInt ("Vibration")== 0){
			
			
			
			vibration = false;
			
		}else if(PlayerPrefs.GetInt ("Vibration")== 1){
			
			
			vibration = true;
			
		}
		
		
		Bubbles.Stop();
		
		
		
	}
	
	// Update is called once per frame
	
	
	void OnGUI ()
	{
		
		
	}
	
	void Update () {
		
		
		for (int i=0; i < Input.touchCount; i++) {
			
			if(Input.GetTouch(i).phase == TouchPhase.Began){
				
				// Only a touch that begins this frame as a single tap casts a ray from the main
				// camera, up to 100 units. The switch below acts on the name of whatever it hits
				// first.
				if(Input.GetTouch(i).tapCount == 1){
					
					Touch touch = Input.GetTouch(i);
					
					
					Ray ray = Camera.main.ScreenPointToRay(touch.position);
					
					
					RaycastHit hit;
					
					
					if (Physics.Raycast(ray, out hit,100))
					{
						
						
						obj_name = hit.transform.gameObject.name;
						
						switch(obj_name){
							
						// Gives the full press feedback (sound, particles, pressed object) and
						// then jumps. A "button" tap jumps without the feedback.
						case "button_onRelease":
							
							
							
							bubble_press.Play ();
							Bubbles.Play();
							
							
							pressed.SetActive(true);
							
							jump ();
							
							
							break;
							
							
						case "button":
							
							
							
							
							
							
							jump ();
							
							
							
							
							
							break;
							
							
							
						case "front":
							
							
							
							break;
							
						case "RE-Play":
							
							Reload_level();
							
							
							
							
							break;
							
						case "Next Level":
							
							
							// Loads the scene one build index further on, so the next level must
							// follow this one in the build order.
							Application.LoadLevel(Application.loadedLevel+1);
							
							break;
						case "Exit":
							
							
							Application.Quit();
							
							break;
							
						case "back":
							
							
							Application.LoadLevel("MainMenu");
							
							break;
							
							
							
						// The names run against the value: vibration_yes stores 0 (off) and
						// vibration_no stores 1 (on), and both save at once so Start restores the
						// choice.
						case "vibration_yes":
							
							
							vibration = false;
							PlayerPrefs.SetInt ("Vibration",0);
							PlayerPrefs.Save ();						
							
							
							break;
						case "vibration_no":
							
							
							vibration = true;
							PlayerPrefs.SetInt ("Vibration",1);
							PlayerPrefs.Save ();
							
							
							
							break;
							
							
						}
						
					}
					
				}
				
				
				if(Input.GetTouch(i).tapCount == 2){
					
					
					
				}
				
				
				
				
				
			}
			
			// Any ending touch, not only the one on the button, stops the particles and hides the
			// pressed object.
			if(Input.GetTouch(i).phase == TouchPhase.Ended){
				
				
				
				Bubbles.Stop();
				pressed.SetActive(false);
				
			}
			
			
		}
		
		
		
		
		
		// Escape goes to the "Levels" scene, while the "back" object goes to "MainMenu".
		if(Input.GetKeyDown(KeyCode.Escape)){
			
			Application.LoadLevel("Levels");
			
		}
		
		// Space shows the same feedback as a "button_onRelease" tap but does not call jump, so it
		// never moves the rings.
		if(Input.GetKeyDown(KeyCode.Space)) {
			
			
			
			bubble_press.Play ();
			Bubbles.Play();
			
			
			
			pressed.SetActive(true);
			
		}
		

		
		if(Input.GetKeyUp(KeyCode.Space)){
			
			
			Bubbles.Stop();

			pressed.SetActive(false);
			
		}
		
		
		
	}
	
	
	
	void FixedUpdate () {
		
		
		int ring_complete_1 = PlayerPrefs.GetInt ("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt ("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt ("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt ("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt ("Complete_5");
		int ring_complete_6 = PlayerPrefs.GetInt ("Complete_6");
		int ring_complete_7 = PlayerPrefs.GetInt ("Complete_7");
		int ring_complete_8 = PlayerPrefs.GetInt ("Complete_8");
		
		
		// Levels 1 to 3 need rings 1 to 3, levels 4 to 8 need rings 1 to 4, and level 9 needs
		// rings 1 to 6. For example, at Level 9 with Complete_6 still 0, nothing happens even if
		// the other five are set.
		switch(Level){
			
		case 1:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				// The keys stay set, so this branch repeats on every physics step, each time
				// queuing another Stop_timer. The first one to fire sets the scale to 0, after
				// which FixedUpdate no longer runs, so the player sees one second of play behind
				// the panel.
				Invoke("Stop_timer",1f);
				
				
			}
			break;
			
			
			
		case 2:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				Invoke("Stop_timer",1f);
				
				
				
				
			}
			break;
			
			
			
			
			
		case 3:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				Invoke("Stop_timer",1f);
				
				
				
				
			}
			break;
			
		case 4:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 &&  ring_complete_4 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				
				Invoke("Stop_timer",1f);
				
				
				
			}
			
			break;
			
			
		case 5:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				
				Invoke("Stop_timer",1f);
				
				
				
				
				
				
				
			}
			
			break;
			
			
		case 6:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0){
				
				
				
				Next_level_ui.SetActive(true);
				
				
				Invoke("Stop_timer",1f);
				
				
				
				
				
				
				
			}
			break;
			
		case 7:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0){
				
				
				
				
				Next_level_ui.SetActive(true);
				
				Invoke("Stop_timer",1f);
				
				
				
				
				
				
				
			}
			break;
			
		case 8:
			
			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0){
				
				
				
				
				Next_level_ui.SetActive(true);
				
				Invoke("Stop_timer",1f);
				
				
				
				
				
				
			}

			break;

		case 9:


			if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0 && ring_complete_5 > 0 &&ring_complete_6 > 0){
				
				
				
				
				Next_level_ui.SetActive(true);
				
				Invoke("Stop_timer",1f);
				
				
				
				
				
				
				
			}

			break;
			
			
			
		}
		
		
		
		
	}
	
	
	/// <summary>
	/// Setting the scale to 0 freezes physics and scaled time. It stays frozen until Start in this
	/// class sets it back to 1 on a scene load.
	/// </summary>
	void Stop_timer (){
		
		Time.timeScale = 0.0f;
		
		
	}

	
	
	/// <summary>
	/// Vibrates if enabled, then pushes each of rings 1 to 6 whose key is still 0. Each push is
	/// up_force upward plus a random sideways force between -50 and 50, so unfinished rings rise on
	/// slightly different paths.
	/// </summary>
	public void jump(){
		
		int ring_complete_1 = PlayerPrefs.GetInt ("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt ("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt ("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt ("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt ("Complete_5");
		int ring_complete_6 = PlayerPrefs.GetInt ("Complete_6");
		int ring_complete_7 = PlayerPrefs.GetInt ("Complete_7");
		int ring_complete_8 = PlayerPrefs.GetInt ("Complete_8");
		
		if(vibration == true){
			
			Handheld.Vibrate ();
			
			
			
		}
		
		// A ring is pushed only while its key reads exactly 0. Once it is marked finished, it is
		// left to its own physics.
		if(ring_complete_1 == 0){
			
			Ring1.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}
		
		
		
		
		
		if(ring_complete_2 == 0){
			
			Ring2.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}
		
		
		
		
		
		if(ring_complete_3 == 0){
			
			Ring3.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}
		
		
		
		
		if(ring_complete_4 == 0){
			
			Ring4.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}
		
		if(ring_complete_5 == 0){
			
			Ring5.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}

		if(ring_complete_6 == 0){
			
			Ring6.GetComponent <Rigidbody>().AddForce(new Vector2(Random.Range (-50f,50f),up_force));
			
			
		}

		
		
		
		
		
		
		
		
	}
	
	
	
	/// <summary>
	/// Reloads the current scene by build index. Start then runs again, clearing the keys and
	/// restoring the time scale.
	/// </summary>
	public void Reload_level(){
		
		
		Application.LoadLevel(Application.loadedLevel);
		
		
		
	}
	public void exit_game(){
		
		Application.Quit ();
		
		
		
	}
	
}
