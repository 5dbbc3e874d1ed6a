/*
 * Runs a level with nine ring bodies: a touch on button or button_onRelease pushes every ring not
 * yet marked complete, and a next-level panel appears once all nine are marked. Completion lives
 * in the preference keys Complete_1 to Complete_9. Start resets them to 0, jump reads them to pick
 * which rings to push, and FixedUpdate reads them to decide when to show Next_level_ui. Update
 * maps touches on named 3D colliders to sound, particles, scene loads and the vibration setting.
 */
using System;
using UnityEngine;
using System.Security.Cryptography;


public class  Player9 : MonoBehaviour
{

	private bool vibration = true;
	public GameObject Ring1;
    public GameObject Ring2;
    public GameObject Ring3;
    public GameObject Ring4;
    public GameObject Ring5;
    public GameObject Ring6;
    public GameObject Ring7;
    public GameObject Ring8;
    public GameObject Ring9;
	public GameObject pressed;
	public ParticleSystem Bubbles;

	AudioSource background;
	AudioSource bubble_press;

	public int Level;

	private bool ring1_inside;
	private bool ring2_inside;
	private bool ring3_inside;
	private bool ring4_inside;
	private bool ring5_inside;

	public GameObject vibration_on;
	public GameObject vibration_off;
	public GameObject Next_level_ui;



	void Start () 
	{
		// Restores normal time in case an earlier scene left it at 0, as Tab_count's try-again
		// path does.
		Time.timeScale = 1;

		PlayerPrefs.SetInt("Score",0);
		PlayerPrefs.Save();

		// Each ring starts the level marked 0, which jump treats as still in play and FixedUpdate
		// treats as not done.
		PlayerPrefs.SetInt("Complete_1",0);
		PlayerPrefs.SetInt("Complete_2",0);
		PlayerPrefs.SetInt("Complete_3",0);
		PlayerPrefs.SetInt("Complete_4",0);
		PlayerPrefs.SetInt("Complete_5",0);
		PlayerPrefs.SetInt("Complete_6",0);
		PlayerPrefs.SetInt("Complete_7",0);
		PlayerPrefs.SetInt("Complete_8",0);
		PlayerPrefs.SetInt("Complete_9",0);
		PlayerPrefs.Save();

		// The object needs at least two AudioSource components: the first is taken as background
		// and the second as the press sound.
		AudioSource[] audio;
		audio = GetComponents<AudioSource>();
		background = audio[0]; 
		bubble_press = audio[1]; 

		Next_level_ui.SetActive(false);

		// A stored 0 turns vibration off and 1 turns it on; a missing key reads 0, and any other
		// value keeps the default of true.
		if(PlayerPrefs.GetInt("Vibration") == 0)
		{
			vibration = false;
		}
		else if(PlayerPrefs.GetInt("Vibration") ==1)
		{
			vibration = true;
		}

		Bubbles.Stop();

	}

	void OnGUI()
	{



	}

	

	string obj_name;
	// Update is called once per frame
	void Update () 
	{
		// Each touch that begins as a single tap is cast as a 3D ray up to 100 units long, and the
		// name of the collider hit selects the action.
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
						// Both button names call jump; only button_onRelease also plays the press
						// sound and shows the pressed object.
						case "button_onRelease":
							
							bubble_press.Play();
							Bubbles.Play();
							pressed.SetActive(true);

							jump();

							break;

						case "button":
							
							Bubbles.Play();
							jump();
							
							break;

						case "front":
							
							break;

						case "RE-Play":
							
							Reload_level();
							
							break;

						case "Next Level":
							
							Application.LoadLevel ( Application.loadedLevel + 1);
							
							break;

						case "Exit":
							
							Application.Quit();
							
							break;

						case "back":
							
							Application.LoadLevel("MainMenu");
							
							break;
						case "Congratulations":
							Application.LoadLevel("MainMenu");
							break;


						// Touching vibration_yes switches vibration off and vibration_no switches
						// it on, each saved to the Vibration key that Settings reads too.
						case "vibration_yes":
							
							vibration = false;
							PlayerPrefs.SetInt("Vibration",0);
							PlayerPrefs.Save();

							break;

						case "vibration_no":
							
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

			// Any touch that ends stops the particles and hides the pressed object, wherever that
			// touch began.
			if( Input.GetTouch(i).phase == TouchPhase.Ended ) 
			{
				Bubbles.Stop();
				pressed.SetActive(false);
			}


		}
					
		// back key event
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape returns to the Levels scene.
			Application.LoadLevel("Levels");
		}


		//space key
		if (Input.GetKeyDown("space"))
		{
			// The space key repeats the press effects but does not call jump, so no ring moves.
			bubble_press.Play();
			Bubbles.Play();
			pressed.SetActive(true);
		}
		
		if (Input.GetKeyUp("space"))
		{
			Bubbles.Stop();
			pressed.SetActive(false);
		}

	}

	void FixedUpdate()
	{

		int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
		int ring_complete_6 = PlayerPrefs.GetInt("Complete_6");
		int ring_complete_7 = PlayerPrefs.GetInt("Complete_7");
		int ring_complete_8 = PlayerPrefs.GetInt("Complete_8");
		int ring_complete_9 = PlayerPrefs.GetInt("Complete_9");

		Debug.Log(ring_complete_1+""+ring_complete_2+""+ring_complete_3+""+ring_complete_4+""+ring_complete_5+""+ring_complete_6+""+ring_complete_7+""+ring_complete_8+""+ring_complete_9);

		// Shows the next-level panel once all nine keys are above 0; nothing here hides it again.
		if(ring_complete_1 >0 && ring_complete_2 >0 &&ring_complete_3 >0 &&ring_complete_4 >0 &&ring_complete_5 >0 &&ring_complete_6 >0 &&ring_complete_7 >0 &&ring_complete_8 >0 && ring_complete_9>0)
		{
			Next_level_ui.SetActive(true);
		}

	}
	
	public void jump()
	{
		int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
		int ring_complete_6 = PlayerPrefs.GetInt("Complete_6");
		int ring_complete_7 = PlayerPrefs.GetInt("Complete_7");
		int ring_complete_8 = PlayerPrefs.GetInt("Complete_8");
		int ring_complete_9 = PlayerPrefs.GetInt("Complete_9");

		// Vibrates once per jump when the setting is on.
		if(vibration == true)
		{
			Handheld.Vibrate();
		}

		// Only rings still marked 0 are pushed: x is a random sideways force from -50 to 50, y is
		// up_force, and the Vector2 converts to a Vector3 with z at 0, so up_force 300 might give
		// (12.4, 300, 0).
		if(ring_complete_1 == 0){
			Ring1.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_2 == 0){
			Ring2.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_3 == 0){
			Ring3.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_4 == 0){
			Ring4.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_5 == 0){
			Ring5.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_6 == 0){
			Ring6.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_7 == 0){
			Ring7.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_8 == 0){
			Ring8.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}

		if(ring_complete_9 == 0){
			Ring9.GetComponent<Rigidbody>().AddForce(new Vector2( UnityEngine.Random.Range(-50.0f, 50.0f) , up_force));
		}
	}

	/// <summary>
	/// Reloads the current scene by build index, which runs Start again and resets every completion
	/// key to 0.
	/// </summary>
	public void Reload_level()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public float up_force;

	

	public void exit_game()
	{
		Application.Quit();
	}
}
