/*
 * Runs one level of a ring-pushing game. Two on-screen buttons, or the arrow keys, push every ring
 * that is not yet complete, with a sideways force whose direction and size depend on the button
 * and on the screen quadrant the ring is in. Progress lives in PlayerPrefs: Start resets the
 * per-level keys, the push handlers read the Complete_N and RingN_inside flags, and FixedUpdate
 * watches the Complete_N flags. Once the rings required for the current Level are all complete, a
 * chain of delayed Invoke calls rechecks them, records stars and the next unlocked level through
 * tapCount, shows Next_level_ui and then freezes time.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	public GameObject Ring1;
	public GameObject Ring2;
	public GameObject Ring3;
	public GameObject Ring4;
	public GameObject Ring5;
	
	private AudioSource background;
	private AudioSource bubble_press;
	public GameObject pressed;
	public GameObject pressed_r;
	public ParticleSystem Bubbles;
	public ParticleSystem Bubbles_r;
	
	/// <summary>
	/// Set per scene; it picks which rings must be complete in FixedUpdate, the star thresholds in
	/// tapCount and the scene the Next button loads.
	/// </summary>
	public int Level;
	
	bool ring1_inside = false;
	bool ring2_inside = false;
	bool ring3_inside = false;
	bool ring4_inside = false;
	bool ring5_inside = false;
	
	/// <summary>
	/// Quadrant code for each ring, refreshed every frame by the PositionCheckRing methods: 1
	/// upper-left, 2 upper-right, 3 lower-right, 4 lower-left, relative to the world origin. It
	/// stays 0 until a ring first leaves the axes.
	/// </summary>
	int Ring_pos_1;
	int Ring_pos_2;
	int Ring_pos_3;
	int Ring_pos_4;
	int Ring_pos_5;
	
	public GameObject vibration_on;
	public GameObject vibration_off;
	public GameObject Next_level_ui;
	/// <summary>
	/// Countdown in seconds. Update subtracts scaled frame time, so it stops while timeScale is 0,
	/// and tapCount grades levels 21 and above by how much of it is left.
	/// </summary>
	public float Timer_ = 180;
	public GUIText Level_text;
	public GUIText Score_text;
	public GUIText Level_text_complete;
	
	string obj_name; 
	int Current_level;
	Vector2 bubblePos;
	/// <summary>
	/// Vertical part of every push; ApplyRingFoce scales it by 0.9 for rings in the upper
	/// quadrants, giving 150 × 0.9 = 135.
	/// </summary>
	float up_force = 150;
	bool vibration = true;

	
	/// <summary>
	/// Resets the per-level keys on every load, so a replay starts with no score, no completed
	/// rings and no timeout flag. Values kept between levels, such as Vibration and Current_level,
	/// are only read or left alone here.
	/// </summary>
	void Start () {
		
	Time.timeScale = 1;
	PlayerPrefs.SetInt("Score", 0);
	PlayerPrefs.Save();
	
	PlayerPrefs.SetInt("Complete_1", 0);
	PlayerPrefs.SetInt("Complete_2", 0);
	PlayerPrefs.SetInt("Complete_3", 0);
	PlayerPrefs.SetInt("Complete_4", 0);
	PlayerPrefs.SetInt("Complete_5", 0);
	PlayerPrefs.Save();
	
	PlayerPrefs.SetInt("Ring1_inside", 0);
	PlayerPrefs.SetInt("Ring2_inside", 0);
	PlayerPrefs.SetInt("Ring3_inside", 0);
	PlayerPrefs.SetInt("Ring4_inside", 0);
	PlayerPrefs.SetInt("Ring5_inside", 0);
	PlayerPrefs.Save();
	
	// Needs at least two AudioSource components on this object; their order decides which one is
	// the background track and which one is the press sound.
	AudioSource[] _audio = GetComponents<AudioSource>();
    background = _audio[0];
	bubble_press = _audio[1];
	
	Next_level_ui.SetActive(false);
		
	// An unset Vibration key reads as 0, which turns this field off; the push methods read the
	// stored key directly rather than this field.
	if(PlayerPrefs.GetInt("Vibration") == 0)
		{
			vibration = false;
		}
		else if(PlayerPrefs.GetInt("Vibration") == 1)
		{
			vibration=true;
		}
	
	// tapCount reads this back to give levels 1 to 5 full stars.
	PlayerPrefs.SetInt( "PlayingNow", Level);
	PlayerPrefs.Save();
	
	Level_text_complete.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	Level_text.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	Score_text.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	PlayerPrefs.SetInt("CountDownTimeOver",0);
	PlayerPrefs.Save();
	}

/// <summary>
/// Runs on every GUI event, so the labels always show the current Level and the Score stored in
/// PlayerPrefs.
/// </summary>
void OnGUI () {
	
	Level_text_complete.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	Level_text.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	Score_text.material.color = new Color(0.99f, 0.2f, 0.0f, 1.0f);
	
	Level_text_complete.text = "Level " + Level.ToString();
	Level_text.text = "Level: " + Level.ToString();
	Score_text.text = "Score: " + PlayerPrefs.GetInt("Score").ToString();
}
	
/// <summary>
/// Classifies Ring1 by the signs of its x and y. A ring with x or y exactly 0 matches no branch and
/// keeps its previous code. The four methods below apply the same rule to the other rings.
/// </summary>
void PositionCheckRing1 () {

	if(Ring1.transform.position.x < 0f && Ring1.transform.position.y > 0f)
	{
		Ring_pos_1 = 1;
	}
	else if(Ring1.transform.position.x > 0f && Ring1.transform.position.y > 0f)
		{
			Ring_pos_1 = 2;
		}
		else if(Ring1.transform.position.x > 0f && Ring1.transform.position.y < 0f)
			{
				Ring_pos_1 = 3;
			}
			else if(Ring1.transform.position.x < 0f && Ring1.transform.position.y < 0f)
				{
					Ring_pos_1 = 4;
				}
	}
	
void PositionCheckRing2 () {

	if(Ring2.transform.position.x < 0f && Ring2.transform.position.y > 0f)
	{
		Ring_pos_2 = 1;
	}
	else if(Ring2.transform.position.x > 0f && Ring2.transform.position.y > 0f)
		{
			Ring_pos_2 = 2;
		}
		else if(Ring2.transform.position.x > 0f && Ring2.transform.position.y < 0f)
			{
				Ring_pos_2 = 3;
			}
			else if(Ring2.transform.position.x < 0f && Ring2.transform.position.y < 0f)
				{
					Ring_pos_2 = 4;
				}
	}
	
void PositionCheckRing3 () {

	if(Ring3.transform.position.x < 0f && Ring3.transform.position.y > 0f)
	{
		Ring_pos_3 = 1;
	}
	else if(Ring3.transform.position.x > 0f && Ring3.transform.position.y > 0f)
		{
			Ring_pos_3 = 2;
		}
		else if(Ring3.transform.position.x > 0f && Ring3.transform.position.y < 0f)
			{
				Ring_pos_3 = 3;
			}
			else if(Ring3.transform.position.x < 0f && Ring3.transform.position.y < 0f)
				{
					Ring_pos_3 = 4;
				}
	}
	
void PositionCheckRing4 () {

	if(Ring4.transform.position.x < 0f && Ring4.transform.position.y > 0f)
	{
		Ring_pos_4 = 1;
	}
	else if(Ring4.transform.position.x > 0f && Ring4.transform.position.y > 0f)
		{
			Ring_pos_4 = 2;
		}
		else if(Ring4.transform.position.x > 0f && Ring4.transform.position.y < 0f)
			{
				Ring_pos_4 = 3;
			}
			else if(Ring4.transform.position.x < 0f && Ring4.transform.position.y < 0f)
				{
					Ring_pos_4 = 4;
				}
	}
	
void PositionCheckRing5 () {

	if(Ring5.transform.position.x < 0f && Ring5.transform.position.y > 0f)
	{
		Ring_pos_5 = 1;
	}
	else if(Ring5.transform.position.x > 0f && Ring5.transform.position.y > 0f)
		{
			Ring_pos_5 = 2;
		}
		else if(Ring5.transform.position.x > 0f && Ring5.transform.position.y < 0f)
			{
				Ring_pos_5 = 3;
			}
			else if(Ring5.transform.position.x < 0f && Ring5.transform.position.y < 0f)
				{
					Ring_pos_5 = 4;
				}
	}
	void Update() {
	
	// The outer test makes the timeout flag fire only once: after Timer_ reaches 0 or below, no
	// more time is subtracted. For example, 0.01 left and a 0.02 frame gives -0.01, which sets the
	// flag and stops the count.
	if(Timer_ > 0)
	{
		Timer_ -= Time.deltaTime;
		if(Timer_ <= 0)
		{
			PlayerPrefs.SetInt("CountDownTimeOver",1);
			PlayerPrefs.Save();
		}
	}

	// Quadrants are refreshed before input is handled, so ButtonPressed uses this frame's
	// positions; unassigned rings are skipped.
	if(Ring1 != null)
	{
		PositionCheckRing1();
	}
	if(Ring2 != null)
	{
		PositionCheckRing2();
	}
	if(Ring3 != null)
	{
		PositionCheckRing3();
	}
	if(Ring4 != null)
	{
		PositionCheckRing4();
	}
	if(Ring5 != null)
	{
		PositionCheckRing5();
	}

	// Only the start of a single tap is acted on. The ray reaches 100 units from the main camera,
	// and the name of the object it hits picks the action.
	for (var i = 0; i < Input.touchCount; i++) {
	
		if (Input.GetTouch(i).phase == TouchPhase.Began)
		{
			
			if (Input.GetTouch(i).tapCount == 1) {
		
		Touch touch = Input.GetTouch(i);
        Ray ray = Camera.main.ScreenPointToRay(touch.position);
        RaycastHit hit;
		
        if (Physics.Raycast(ray, out hit, 100)) {
          
			obj_name = hit.transform.gameObject.name;
			
			switch(obj_name)
			{
				// Left button: sound, effects and a push through ButtonPressed with code 0. The
				// right button below uses code 1.
				case "button_onRelease":
				bubble_press.Play ();
				Bubbles.Play ();
				pressed.SetActive(true);
				ButtonPressed(0);
				break;
				
				case "button_onRelease_r":
				bubble_press.Play ();
				Bubbles_r.Play ();
				pressed_r.SetActive(true);
				ButtonPressed(1);
				break;
				
				case "front":
				break;
				
				case "play":
				// Time scale is restored before the scene changes, because Stop_timer may have
				// left it at 0.
				Time.timeScale = 1;
				Reload_level();
				break;
				
				case "Next":
				Time.timeScale = 1;
				// Below 30 the next loading scene is built from Level, so Level 7 loads "loading
				// 8". From 30 on, the level list is loaded instead.
				if(Level < 30)
				{
					Application.LoadLevel("loading " + (Level + 1));
				}
				else if(Level >= 30)
				{
					Application.LoadLevel("Levels");
				}
				break;
				
				case "Exit":
				Time.timeScale = 1;
				Application.Quit();
				break;
				
				case "Try Again":
				Time.timeScale = 1;
				Application.LoadLevel("Levels");
				break;


				case "back":
				Time.timeScale = 1;
				Application.LoadLevel("Levels");
				break;
				
				// Stores 0, which the push methods treat as "vibrate"; vibration_no stores 1.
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
				
			
			
			}
			
           
             	
			}
			}
		
		if (Input.GetTouch(i).tapCount == 2) {
           
        }
		
		
			
		}
		
		// Any ending touch stops the effects on both sides, whichever button started them.
		if(Input.GetTouch(i).phase == TouchPhase.Ended)
		{
		Bubbles.Stop ();
		Bubbles_r.Stop ();
		pressed.SetActive(false);
		pressed_r.SetActive(false);
		}
    }
	
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Levels");
			
		}
		// Space only plays the effects on both sides; the pushes come from the arrow keys below.
		if(Input.GetKeyDown(KeyCode.Space))
		{
			bubble_press.Play ();
			Bubbles.Play ();
			Bubbles_r.Play ();
			pressed.SetActive(true);
			pressed_r.SetActive(true);
		}
		if(Input.GetKeyUp(KeyCode.Space))
		{
		Bubbles.Stop ();
		Bubbles_r.Stop ();
		pressed.SetActive(false);
		pressed_r.SetActive(false);
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow))
		{
			ButtonPressed(0);
		}
		if(Input.GetKeyDown(KeyCode.RightArrow))
		{
			ButtonPressed(1);
		}
		
	}
	/// <summary>
	/// Polls the completion flags every physics step. How many rings must be complete depends on
	/// Level: three for 1–3 and 21–23, four for 4–13 and 16–30, five for 14–15. While the condition
	/// holds, a check two seconds ahead is scheduled on every step.
	/// </summary>
	void FixedUpdate () {
		
		int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
		
		switch(Level)
			{
				
				case 1:
				case 2:
				case 3:
				case 21:
				case 22:
				case 23:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0)
					{
					Invoke("check_level_complete",2);
					}
				break;
				
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0)
					{
					Invoke("check_level_complete",2);
					}
				break;
				
				case 14:
				case 15:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0 && ring_complete_5 > 0)
					{
					Invoke("check_level_complete",2);
					}
				break;
				
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0)
					{
					Invoke("check_level_complete",2);
					}
				break;
	
			}
		
	}

	/// <summary>
	/// Second stage: after the two-second delay it rereads the flags with the same per-level rules.
	/// If they still hold, it schedules the final stage one second later.
	/// </summary>
	void check_level_complete(){
		
		int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
		
		switch(Level)
			{
				
				case 1:
				case 2:
				case 3:
				case 21:
				case 22:
				case 23:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0)
					{
						Invoke("check_level_complete_again", 1);
					}
				break;
				
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
				case 24:
				case 25:
				case 26:
				case 27:
				case 28:
				case 29:
				case 30:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0)
					{
						Invoke("check_level_complete_again", 1);
					}
				break;
				
				case 14:
				case 15:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0 && ring_complete_5 > 0)
					{
						Invoke("check_level_complete_again", 1);
					}
				break;
				
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
					
					if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0 && ring_complete_4 > 0 )
					{
						Invoke("check_level_complete_again", 1);
					}
				break;
	
			}
	}
	
	/// <summary>
	/// Final stage: when rings 1 to 3 are complete, it records the result for Level 1 to 30 through
	/// tapCount. It then shows Next_level_ui and schedules Stop_timer one second later.
	/// </summary>
	void check_level_complete_again(){
		
		int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
		int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
		int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
		int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
		int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
		
		if(ring_complete_1 > 0 && ring_complete_2 > 0 && ring_complete_3 > 0)
					{
						switch(Level)
						{
							case 1:
							tapCount(1);
							break;
							
							case 2:
							tapCount(2);
							break;
							
							case 3:
							tapCount(3);
							break;
							
							case 4:
							tapCount(4);
							break;
							
							case 5:
							tapCount(5);
							break;
							
							case 6:
							tapCount(6);
							break;
							
							case 7:
							tapCount(7);
							break;
							
							case 8:
							tapCount(8);
							break;
							
							case 9:
							tapCount(9);
							break;
							
							case 10:
							tapCount(10);
							break;
							
							case 11:
							tapCount(11);
							break;
							
							case 12:
							tapCount(12);
							break;
							
							case 13:
							tapCount(13);
							break;
							
							case 14:
							tapCount(14);
							break;
							
							case 15:
							tapCount(15);
							break;
							
							case 16:
							tapCount(16);
							break;
							
							case 17:
							tapCount(17);
							break;
							
							case 18:
							tapCount(18);
							break;
							
							case 19:
							tapCount(19);
							break;
							
							case 20:
							tapCount(20);
							break;
							
							case 21:
							tapCount(21);
							break;
							
							case 22:
							tapCount(22);
							break;
							
							case 23:
							tapCount(23);
							break;
							
							case 24:
							tapCount(24);
							break;
							
							case 25:
							tapCount(25);
							break;
							
							case 26:
							tapCount(26);
							break;
							
							case 27:
							tapCount(27);
							break;
							
							case 28:
							tapCount(28);
							break;
							
							case 29:
							tapCount(29);
							break;
							
							case 30:
							tapCount(30);
							break;
						}
						
						Invoke("Stop_timer", 1);
						Next_level_ui.SetActive(true);
					}
		
	}
	
	/// <summary>
	/// Turns the stored TapCount (levels up to 20) or the remaining Timer_ (levels 21 and up) into
	/// 0 to 3 stars, saves them under a key built from level, and then raises the unlocked level.
	/// </summary>
	void tapCount(int level)
	{
		
		int taps = PlayerPrefs.GetInt("TapCount");
		string star_key = "Levle" + level + "_start";
		int star_earned = 0;
		
		// Levels 1–10: 75–100 taps give 3 stars, 45–74 give 2 and 1–44 give 1. Levels 11–20 use
		// 35–50, 25–34 and 1–24. Any other count, such as 0 or 120, gives 0 and nothing is
		// written. For example, level 12 with 30 taps gives 2 stars.
		if(level <= 10)
			{
				if(taps <= 100 && taps >= 75)
				{
					star_earned = 3;
				}
				else if (taps < 75 && taps >= 45)
				{
					star_earned = 2;
				}
				else if (taps < 45 && taps > 0)
				{
					star_earned = 1;
				}
			}
			else if(level > 10 && level <= 20)
			{
				if(taps <= 50 && taps >= 35)
				{
					star_earned = 3;
				}
				else if (taps < 35 && taps >= 25)
				{
					star_earned = 2;
				}
				else if (taps < 25 && taps > 0)
				{
					star_earned = 1;
				}
			}
			else if(level >= 21)
			{
				// Timed levels: from 120 to under 180 seconds left gives 3 stars, from 90 to under
				// 120 gives 2, and above 0 to under 90 gives 1. For example, 100.5 seconds left
				// gives 2 stars.
				if(Timer_ >= 120 && Timer_ < 180)
				{
					star_earned = 3;
				}
				else if (Timer_ >= 90 && Timer_ < 120)
				{
					star_earned = 2;
				}
				else if (Timer_ > 0 && Timer_ < 90)
				{
					star_earned = 1;
				}
			}
			
			switch(star_earned)
			{
				case 1:
					
					PlayerPrefs.SetInt( star_key, 1);
					PlayerPrefs.Save();
				break;
				
				case 2:
				
					PlayerPrefs.SetInt( star_key, 2);
					PlayerPrefs.Save();
				break;
				
				case 3:
				
					PlayerPrefs.SetInt( star_key, 3);
					PlayerPrefs.Save();
				break;
			}
			
			// Levels 1 to 5, as stored by Start in PlayingNow, always end with 3 stars,
			// overwriting any value written above.
			if(PlayerPrefs.GetInt("PlayingNow") <= 5)
			{
				PlayerPrefs.SetInt( star_key, 3);
				PlayerPrefs.Save();
			}
			
			// Only moves the unlocked level forward. With Current_level 5 and Level 7 it becomes
			// 8, and a later replay of Level 3 leaves it at 8.
			if(PlayerPrefs.GetInt("Current_level") <= Level)
			{
				PlayerPrefs.SetInt("Current_level", (Level + 1));
				PlayerPrefs.Save();
			}
	}


/// <summary>
/// Freezes physics and the countdown, while Update keeps handling taps so the result buttons still
/// respond.
/// </summary>
void Stop_timer () {
	Time.timeScale = 0;
	}

/// <summary>
/// Every incomplete ring gets a rightward force of 80 to 100 and the full up_force, whatever its
/// quadrant. jump_r gives the same push with a negative x.
/// </summary>
public void jump () {
	
	int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
	int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
	int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
	int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
	int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
	
	
	// A stored 0 means vibrate, matching what the vibration_yes tap saves.
	int vibration_state = PlayerPrefs.GetInt("Vibration");

	if(vibration_state == 0)
	{
	Handheld.Vibrate ();
	}
	
	if(ring_complete_1 == 0)
	{
	Ring1.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(80f,100f), (up_force))); 
	}
	
	if(ring_complete_2 == 0)
	{
	Ring2.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(80f,100f), (up_force))); 
	}
	
	if(ring_complete_3 == 0)
	{
	Ring3.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(80f,100f), (up_force))); 
	}
	
	if(ring_complete_4 == 0)
	{
	Ring4.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(80f,100f), (up_force))); 
	}
	
	if(ring_complete_5 == 0)
	{
	Ring5.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(80f,100f), (up_force))); 
	}
}

public void jump_r () {
	
	int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
	int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
	int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
	int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
	int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");
	
	
	int vibration_state = PlayerPrefs.GetInt("Vibration");

	
	if(vibration_state == 0)
	{
	Handheld.Vibrate ();
	}
	
	if(ring_complete_1 == 0)
	{
		Ring1.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-80f,-100f), (up_force))); 
	}
	
	if(ring_complete_2 == 0)
	{
		Ring2.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-80f,-100f), (up_force)));  
	}
	
	if(ring_complete_3 == 0)
	{
		Ring3.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-80f,-100f), (up_force))); 
	}
	
	if(ring_complete_4 == 0)
	{
		Ring4.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-80f,-100f), (up_force)));
	}
	
	if(ring_complete_5 == 0)
	{
		Ring5.GetComponent<Rigidbody> ().AddForce(new Vector2(Random.Range(-80f,-100f), (up_force))); 
	}
}

/// <summary>
/// Pushes each ring that is neither complete nor flagged inside in PlayerPrefs. The argument is 0
/// for the left button and 1 for the right. Ring4 and Ring5 are skipped when unassigned.
/// </summary>
void ButtonPressed (int ButtonPressed) {

int ring_complete_1 = PlayerPrefs.GetInt("Complete_1");
int ring_complete_2 = PlayerPrefs.GetInt("Complete_2");
int ring_complete_3 = PlayerPrefs.GetInt("Complete_3");
int ring_complete_4 = PlayerPrefs.GetInt("Complete_4");
int ring_complete_5 = PlayerPrefs.GetInt("Complete_5");


int vibration_state = PlayerPrefs.GetInt("Vibration");


	
if(vibration_state == 0)
	{
	Handheld.Vibrate ();
	}
	
	
	if(ring_complete_1 == 0)
	{
		if(PlayerPrefs.GetInt("Ring1_inside") == 0)
		{
			ApplyRingFoce(Ring1, Ring_pos_1, ButtonPressed);
		}
	}
	
	if(ring_complete_2 == 0)
	{
		if(PlayerPrefs.GetInt("Ring2_inside") == 0)
		{
			ApplyRingFoce(Ring2, Ring_pos_2, ButtonPressed);
		}
	}
	
	if(ring_complete_3 == 0)
	{
		if(PlayerPrefs.GetInt("Ring3_inside") == 0)
		{
			ApplyRingFoce(Ring3, Ring_pos_3, ButtonPressed);
		}
	}
	
	if(ring_complete_4 == 0 && Ring4 != null)
	{
		if(PlayerPrefs.GetInt("Ring4_inside") == 0)
		{
			ApplyRingFoce(Ring4, Ring_pos_4, ButtonPressed);
		}
	}
	
	if(ring_complete_5 == 0 && Ring5 != null)
	{
		if(PlayerPrefs.GetInt("Ring5_inside") == 0)
		{
			ApplyRingFoce(Ring5, Ring_pos_5, ButtonPressed);
		}
	}
}

/// <summary>
/// Button 0 pushes toward +x and button 1 toward -x. Rings already on the side the push goes toward
/// get 0.8 of the sideways range: for example, button 0 on quadrant 2 gives x from 40 to 64 and y
/// of 135. A Position outside 1 to 4 adds a zero force, and any other button code adds none.
/// </summary>
void ApplyRingFoce(GameObject Ring, int Position, int ButtonPressed)
{
	float leftMin = 50f;
	float leftMax = 80f;
	float rightMin = -80f;
	float rightMax = -50f;
	
	Vector2 Fore_properties = Vector2.zero;
	
	if(ButtonPressed == 0)
	{
		switch (Position)
		{
		case 1:
		Fore_properties = new Vector2(Random.Range(leftMin, leftMax), (up_force * 0.9f));
		break;
		
		case 2:
		Fore_properties = new Vector2(Random.Range((leftMin * 0.8f), (leftMax * 0.8f)), (up_force * 0.9f));
		break;

		case 3:
		Fore_properties = new Vector2(Random.Range((leftMin * 0.8f), (leftMax * 0.8f)), (up_force));
		break;

		case 4:
		Fore_properties = new Vector2(Random.Range(leftMin, leftMax), (up_force));
		break;
		}
		
		Ring.GetComponent<Rigidbody> ().AddForce(Fore_properties);
	}
	else if(ButtonPressed == 1)
	{
		switch (Position)
		{
		case 1:
		Fore_properties = new Vector2(Random.Range((rightMin * 0.8f), (rightMax * 0.8f)), (up_force * 0.9f));
		break;
		
		case 2:
		Fore_properties = new Vector2(Random.Range(rightMin, rightMax), (up_force * 0.9f));
		break;

		case 3:
		Fore_properties = new Vector2(Random.Range(rightMin, rightMax), (up_force));
		break;

		case 4:
		Fore_properties = new Vector2(Random.Range((rightMin * 0.8f), (rightMax * 0.8f)), (up_force));
		break;
		}
		
		Ring.GetComponent<Rigidbody> ().AddForce(Fore_properties);
	}
	
}

/// <summary>
/// Each particle hit pushes the struck rigidbody straight away from this object with strength 5. An
/// object 3 right and 4 up normalises to (0.6, 0.8, 0) and receives (3, 4, 0).
/// </summary>
void OnParticleCollision(GameObject other) {
     Rigidbody rb = other.GetComponent<Rigidbody>();
     if( rb )
     {  
		
		Vector3 thrust = other.transform.position - transform.position;
     	thrust = thrust.normalized;
     	rb.AddForce(thrust * 5);
		
     }
}
	
	/// <summary>
	/// Reloads the current scene, which runs Start again along with its resets.
	/// </summary>
	public void Reload_level(){
		Application.LoadLevel(Application.loadedLevel);
		}
    
    public void exit_game(){
		Application.Quit ();
	}
}
