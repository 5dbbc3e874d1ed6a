/*
 * Drives the level-select scene: it shows which levels are unlocked and their saved star ratings,
 * and opens a popup for a tapped level that can start it. Start hides every popup and star object,
 * then reads the unlocked level count "Current_level" and one star count per level from
 * PlayerPrefs and turns on only what those values earn. Update raycasts each new single tap from
 * the main camera and switches on the hit object's name. A numbered tap stores the level in
 * level_button_click, which Show_level_window and the "play" case read later. So a number tap must
 * come before "play" for the right scene to load.
 */
using UnityEngine;

public class Levels_script : MonoBehaviour {

	/// <summary>
	/// Name of the object the last tap ray hit. Update switches on it, so the scene's colliders
	/// must be named "1" to "10", "play" or "Exit_BTN" to do anything here.
	/// </summary>
	private string obj_name;

	/// <summary>
	/// Popup container. Show_level_window turns it on, and Start and the Exit_BTN case turn it off.
	/// </summary>
	public GameObject level_window;

	/// <summary>
	/// Per-level content inside the popup. Show_level_window activates only the one for the tapped
	/// level.
	/// </summary>
	public GameObject level1;
	public GameObject level2;

	public GameObject level3;
	
	public GameObject level4;
	
	public GameObject level5;
	
	public GameObject level6;
	
	public GameObject level7;
	
	public GameObject level8;
	
	public GameObject level9;
	
	public GameObject level10;
	
	/// <summary>
	/// Stars inside the popup. They fill up cumulatively, so a saved count of 2 shows big_star1 and
	/// big_star2.
	/// </summary>
	public GameObject big_star1;
	public GameObject big_star2;
	public GameObject big_star3;

	/// <summary>
	/// Each bubble needs an Animator with a bool parameter "Bubble_anim". Start sets it true only
	/// for levels up to Current_level.
	/// </summary>
	public GameObject Level_bubble1;
	public GameObject Level_bubble2;
	
	public GameObject Level_bubble3;
	
	public GameObject Level_bubble4;
	
	public GameObject Level_bubble5;
	
	public GameObject Level_bubble6;
	
	public GameObject Level_bubble7;
	
	public GameObject Level_bubble8;
	
	public GameObject Level_bubble9;
	
	public GameObject Level_bubble10;
	
	/// <summary>
	/// Three alternatives per level, not three cumulative stars. StarK_LevelN is the single object
	/// shown when level N has a saved count of K, and the other two stay off.
	/// </summary>
	public GameObject Star1_Level1;
	public GameObject Star2_Level1;
	public GameObject Star3_Level1;
	
	public GameObject Star1_Level2;
	public GameObject Star2_Level2;
	public GameObject Star3_Level2;
	
	public GameObject Star1_Level3;
	public GameObject Star2_Level3;
	public GameObject Star3_Level3;
	
	public GameObject Star1_Level4;
	public GameObject Star2_Level4;
	public GameObject Star3_Level4;
	
	public GameObject Star1_Level5;
	public GameObject Star2_Level5;
	public GameObject Star3_Level5;
	
	public GameObject Star1_Level6;
	public GameObject Star2_Level6;
	public GameObject Star3_Level6;
	
	public GameObject Star1_Level7;
	public GameObject Star2_Level7;
	public GameObject Star3_Level7;
	
	public GameObject Star1_Level8;
	public GameObject Star2_Level8;
	public GameObject Star3_Level8;
	
	public GameObject Star1_Level9;
	public GameObject Star2_Level9;
	public GameObject Star3_Level9;
	
	public GameObject Star1_Level10;
	public GameObject Star2_Level10;
	public GameObject Star3_Level10;

	/// <summary>
	/// Number from 1 to 10 of the last tapped level, and 0 until one is tapped. Exit_BTN does not
	/// reset it, and both "play" and Show_level_window read it.
	/// </summary>
	private int level_button_click;

	/// <summary>
	/// Highest unlocked level. Level N's popup opens only when this is at least N.
	/// </summary>
	private int Current_level;

	// Use this for initialization
	void Start () 
	{
		// Time.timeScale is global and survives scene loads, so this undoes a pause left at 0 by
		// an earlier scene.
		Time.timeScale = 1;
		
		// Everything is hidden first so that the loop below only has to turn on what the saved
		// progress earns.
		level_window.SetActive (false);

		level1.SetActive (false);
		level2.SetActive (false);
		level3.SetActive (false);
		level4.SetActive (false);
		level5.SetActive (false);
		level6.SetActive (false);
		level7.SetActive (false);
		level8.SetActive (false);
		level9.SetActive (false);
		level10.SetActive (false);

		Star1_Level1.SetActive (false);
		Star2_Level1.SetActive (false);
		Star3_Level1.SetActive (false);
		Star1_Level2.SetActive (false);
		Star2_Level2.SetActive (false);
		Star3_Level2.SetActive (false);
		Star1_Level3.SetActive (false);
		Star2_Level3.SetActive (false);
		Star3_Level3.SetActive (false);
		Star1_Level4.SetActive (false);
		Star2_Level4.SetActive (false);
		Star3_Level4.SetActive (false);
		Star1_Level5.SetActive (false);
		Star2_Level5.SetActive (false);
		Star3_Level5.SetActive (false);
		Star1_Level6.SetActive (false);
		Star2_Level6.SetActive (false);
		Star3_Level6.SetActive (false);
		Star1_Level7.SetActive (false);
		Star2_Level7.SetActive (false);
		Star3_Level7.SetActive (false);
		Star1_Level8.SetActive (false);
		Star2_Level8.SetActive (false);
		Star3_Level8.SetActive (false);
		Star1_Level9.SetActive (false);
		Star2_Level9.SetActive (false);
		Star3_Level9.SetActive (false);
		Star1_Level10.SetActive (false);
		Star2_Level10.SetActive (false);
		Star3_Level10.SetActive (false);

		big_star1.SetActive (false);
		big_star2.SetActive (false);
		big_star3.SetActive (false);

		// GetInt returns 0 for a missing key, so a first run reads 0. That case is stored as 1 so
		// level 1 is always open. Only exactly 0 is replaced, and the second read picks up the
		// stored value.
		Current_level = PlayerPrefs.GetInt("Current_level");

		if(Current_level == 0){
			PlayerPrefs.SetInt("Current_level",1);
			PlayerPrefs.Save();
		}
		Current_level = PlayerPrefs.GetInt("Current_level");
	
		Debug.Log("Current Level "+Current_level);

		// Every bubble is reset to false first, and the loop then sets true only for unlocked
		// levels.
		Level_bubble1.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble2.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble3.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble4.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble5.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble6.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble7.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble8.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble9.GetComponent<Animator> ().SetBool ("Bubble_anim", false);
		Level_bubble10.GetComponent<Animator> ().SetBool ("Bubble_anim", false);

		// With Current_level = 3, the loop animates bubbles 1 to 3 and shows their stars, while 4
		// to 10 stay still and starless. Values above 10 match no case past 10, so they act like
		// 10. Values below 1 run no iterations.
		for(int i = 1; i <= Current_level; i++){
			switch(i){
			case 1:
				Level_bubble1.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				// The star count comes from the key pattern "LevleN_start", used the same way in
				// Update. Counts other than 1, 2 or 3, including a missing key read as 0, leave
				// all three of this level's stars hidden.
				int Level1_star_count = PlayerPrefs.GetInt("Levle1_start");
				switch(Level1_star_count){
				case 1:
					Star1_Level1.SetActive(true);
					Star2_Level1.SetActive(false);
					Star3_Level1.SetActive(false);
					break;
				case 2:
					Star1_Level1.SetActive(false);
					Star2_Level1.SetActive(true);
					Star3_Level1.SetActive(false);
					break;
				case 3:
					Star1_Level1.SetActive(false);
					Star2_Level1.SetActive(false);
					Star3_Level1.SetActive(true);
					break;
				}
				break;
			// Cases 2 to 10 repeat case 1, each with its own bubble, key and star objects.
			case 2:
				Level_bubble2.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level2_star_count = PlayerPrefs.GetInt("Levle2_start");
				switch(Level2_star_count){
				case 1:
					Star1_Level2.SetActive(true);
					Star2_Level2.SetActive(false);
					Star3_Level2.SetActive(false);
					break;
				case 2:
					Star1_Level2.SetActive(false);
					Star2_Level2.SetActive(true);
					Star3_Level2.SetActive(false);
					break;
				case 3:
					Star1_Level2.SetActive(false);
					Star2_Level2.SetActive(false);
					Star3_Level2.SetActive(true);
					break;
				}
				break;
			case 3:
				Level_bubble3.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level3_star_count = PlayerPrefs.GetInt("Levle3_start");
				switch(Level3_star_count){
				case 1:
					Star1_Level3.SetActive(true);
					Star2_Level3.SetActive(false);
					Star3_Level3.SetActive(false);
					break;
				case 2:
					Star1_Level3.SetActive(false);
					Star2_Level3.SetActive(true);
					Star3_Level3.SetActive(false);
					break;
				case 3:
					Star1_Level3.SetActive(false);
					Star2_Level3.SetActive(false);
					Star3_Level3.SetActive(true);
					break;
				}
				break;
			case 4:
				Level_bubble4.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level4_star_count = PlayerPrefs.GetInt("Levle4_start");
				switch(Level4_star_count){
				case 1:
					Star1_Level4.SetActive(true);
					Star2_Level4.SetActive(false);
					Star3_Level4.SetActive(false);
					break;
				case 2:
					Star1_Level4.SetActive(false);
					Star2_Level4.SetActive(true);
					Star3_Level4.SetActive(false);
					break;
				case 3:
					Star1_Level4.SetActive(false);
					Star2_Level4.SetActive(false);
					Star3_Level4.SetActive(true);
					break;
				}
				break;
			case 5:
				Level_bubble5.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level5_star_count = PlayerPrefs.GetInt("Levle5_start");
				switch(Level5_star_count){
				case 1:
					Star1_Level5.SetActive(true);
					Star2_Level5.SetActive(false);
					Star3_Level5.SetActive(false);
					break;
				case 2:
					Star1_Level5.SetActive(false);
					Star2_Level5.SetActive(true);
					Star3_Level5.SetActive(false);
					break;
				case 3:
					Star1_Level5.SetActive(false);
					Star2_Level5.SetActive(false);
					Star3_Level5.SetActive(true);
					break;
				}
				break;
			case 6:
				Level_bubble6.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level6_star_count = PlayerPrefs.GetInt("Levle6_start");
				switch(Level6_star_count){
				case 1:
					Star1_Level6.SetActive(true);
					Star2_Level6.SetActive(false);
					Star3_Level6.SetActive(false);
					break;
				case 2:
					Star1_Level6.SetActive(false);
					Star2_Level6.SetActive(true);
					Star3_Level6.SetActive(false);
					break;
				case 3:
					Star1_Level6.SetActive(false);
					Star2_Level6.SetActive(false);
					Star3_Level6.SetActive(true);
					break;
				}
				break;
			case 7:
				Level_bubble7.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level7_star_count = PlayerPrefs.GetInt("Levle7_start");
				switch(Level7_star_count){
				case 1:
					Star1_Level7.SetActive(true);
					Star2_Level7.SetActive(false);
					Star3_Level7.SetActive(false);
					break;
				case 2:
					Star1_Level7.SetActive(false);
					Star2_Level7.SetActive(true);
					Star3_Level7.SetActive(false);
					break;
				case 3:
					Star1_Level7.SetActive(false);
					Star2_Level7.SetActive(false);
					Star3_Level7.SetActive(true);
					break;
				}
				break;
			case 8:
				Level_bubble8.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level8_star_count = PlayerPrefs.GetInt("Levle8_start");
				switch(Level8_star_count){
				case 1:
					Star1_Level8.SetActive(true);
					Star2_Level8.SetActive(false);
					Star3_Level8.SetActive(false);
					break;
				case 2:
					Star1_Level8.SetActive(false);
					Star2_Level8.SetActive(true);
					Star3_Level8.SetActive(false);
					break;
				case 3:
					Star1_Level8.SetActive(false);
					Star2_Level8.SetActive(false);
					Star3_Level8.SetActive(true);
					break;
				}
				break;
			case 9:
				Level_bubble9.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level9_star_count = PlayerPrefs.GetInt("Levle9_start");
				switch(Level9_star_count){
				case 1:
					Star1_Level9.SetActive(true);
					Star2_Level9.SetActive(false);
					Star3_Level9.SetActive(false);
					break;
				case 2:
					Star1_Level9.SetActive(false);
					Star2_Level9.SetActive(true);
					Star3_Level9.SetActive(false);
					break;
				case 3:
					Star1_Level9.SetActive(false);
					Star2_Level9.SetActive(false);
					Star3_Level9.SetActive(true);
					break;
				}
				break;
			case 10:
				Level_bubble10.GetComponent<Animator> ().SetBool ("Bubble_anim", true);
				int Level10_star_count = PlayerPrefs.GetInt("Levle10_start");
				switch(Level10_star_count){
				case 1:
					Star1_Level10.SetActive(true);
					Star2_Level10.SetActive(false);
					Star3_Level10.SetActive(false);
					break;
				case 2:
					Star1_Level10.SetActive(false);
					Star2_Level10.SetActive(true);
					Star3_Level10.SetActive(false);
					break;
				case 3:
					Star1_Level10.SetActive(false);
					Star2_Level10.SetActive(false);
					Star3_Level10.SetActive(true);
					break;
				}
				break;
			}
		}
	}

	//-----------------------------------------------------
	// Update is called once per frame
	//-----------------------------------------------------
	void Update () 
	{
		// Only touches in their first frame count, and only single taps. The ray is cast from
		// the touch that began.
		for (int i=0;i<Input.touchCount;i++) {
			Touch	touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Began){
				if(Input.GetTouch(i).tapCount == 1){
					Ray	ray	=	Camera.main.ScreenPointToRay(touch.position);
					RaycastHit hit;
					// Only 3D colliders within 100 units of the camera are hit. A button without a
					// collider, or one placed farther away, never reaches the switch.
					if(Physics.Raycast(ray, out hit, 100.0f))
					{
						// The switch matches on the exact object name, so renaming a button in the
						// scene silently disconnects it.
						obj_name = hit.transform.gameObject.name;

						switch (obj_name){

						// A number tap records the level and sets the big stars even when that
						// level is locked. It opens the popup only when unlocked. With
						// Current_level = 2, tapping "3" sets level_button_click to 3, but the
						// popup stays closed.
						case "1":
							level_button_click = 1;
							int Level1_star_count = PlayerPrefs.GetInt("Levle1_start");
							// Count 1 shows star1, count 2 shows star1 and star2, and count 3
							// shows all three. Any other count changes none of them, so they keep
							// the state left by the previous tap or by Start.
							switch(Level1_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 1){
								Show_level_window();
							}
							break;
						// Cases "2" to "10" repeat case "1" with their own number, key and unlock
						// threshold.
						case "2":
							level_button_click = 2;
							int Level2_star_count = PlayerPrefs.GetInt("Levle2_start");
							switch(Level2_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 2){
								Show_level_window();
							}
							break;
						case "3":
							level_button_click = 3;
							int Level3_star_count = PlayerPrefs.GetInt("Levle3_start");
							switch(Level3_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 3){
								Show_level_window();
							}
							break;
						case "4":
							level_button_click = 4;
							int Level4_star_count = PlayerPrefs.GetInt("Levle4_start");
							switch(Level4_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 4){
								Show_level_window();
							}
							break;
						case "5":
							level_button_click = 5;
							int Level5_star_count = PlayerPrefs.GetInt("Levle5_start");
							switch(Level5_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 5){
								Show_level_window();
							}
							break;
						case "6":
							level_button_click = 6;
							int Level6_star_count = PlayerPrefs.GetInt("Levle6_start");
							switch(Level6_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 6){
								Show_level_window();
							}
							break;
						case "7":
							level_button_click = 7;
							int Level7_star_count = PlayerPrefs.GetInt("Levle7_start");
							switch(Level7_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 7){
								Show_level_window();
							}
							break;
						case "8":
							level_button_click = 8;
							int Level8_star_count = PlayerPrefs.GetInt("Levle8_start");
							switch(Level8_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 8){
								Show_level_window();
							}
							break;
						case "9":
							level_button_click = 9;
							int Level9_star_count = PlayerPrefs.GetInt("Levle9_start");
							switch(Level9_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 9){
								Show_level_window();
							}
							break;
						case "10":
							level_button_click = 10;
							int Level10_star_count = PlayerPrefs.GetInt("Levle10_start");
							switch(Level10_star_count){
							case 1:
								big_star1.SetActive(true);
								big_star2.SetActive(false);
								big_star3.SetActive(false);
								break;
							case 2:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(false);
								break;
							case 3:
								big_star1.SetActive(true);
								big_star2.SetActive(true);
								big_star3.SetActive(true);
								break;
							}
							if(Current_level >= 10){
								Show_level_window();
							}
							break;

						// Loads the scene named "loading " plus the stored number. Tapping "3" and
						// then "play" loads "loading 3", and with no number tapped yet it asks for
						// "loading 0". Scenes loaded by name must be in the build settings.
						case "play":
							Application.LoadLevel("loading "+level_button_click);
							break;

						// Closes the popup and every panel and big star. level_button_click keeps
						// its value.
						case "Exit_BTN":
							level_window.SetActive(false);
							level1.SetActive(false);
							level2.SetActive(false);
							level3.SetActive(false);
							level4.SetActive(false);
							level5.SetActive(false);
							level6.SetActive(false);
							level7.SetActive(false);
							level8.SetActive(false);
							level9.SetActive(false);
							level10.SetActive(false);
							big_star1.SetActive(false);
							big_star2.SetActive(false);
							big_star3.SetActive(false);
							break;

						}
					}
				}
				if(Input.GetTouch(i).tapCount == 2){

				}
			}
		}

		// This is checked every frame regardless of touches. On Android the back button arrives as
		// KeyCode.Escape.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			exit_game();
		}

	}

	//-----------------------------------------------------

	public void Show_level_window(){

		// The window is shown before the switch, so a level_button_click outside 1 to 10 shows it
		// with no panel.
		level_window.SetActive (true);

		// Panels are only turned on here. A panel from an earlier tap stays active until Exit_BTN
		// or Start hides it.
		switch (level_button_click){

		case 1:
			level1.SetActive(true);
			break;
		case 2:
			level2.SetActive(true);
			break;
		case 3:
			level3.SetActive(true);
			break;
		case 4:
			level4.SetActive(true);
			break;
		case 5:
			level5.SetActive(true);
			break;
		case 6:
			level6.SetActive(true);
			break;
		case 7:
			level7.SetActive(true);
			break;
		case 8:
			level8.SetActive(true);
			break;
		case 9:
			level9.SetActive(true);
			break;
		case 10:
			level10.SetActive(true);
			break;
		}
	}

	//-----------------------------------------------------

	public void load_loading(){


	}


	//-----------------------------------------------------


	public void load_scens1(){

	}

	/// <summary>
	/// Each load_scensN loads the scene "LevelN" directly, bypassing the "loading N" scene that the
	/// "play" button uses.
	/// </summary>
	public void load_scens2(){
		
		Application.LoadLevel("Level2");
	}

	public void load_scens3(){
		
		Application.LoadLevel("Level3");
	}

	public void load_scens4(){
		
		Application.LoadLevel("Level4");
	}

	public void load_scens5(){
		
		Application.LoadLevel("Level5");
	}

	public void load_scens6(){
		
		Application.LoadLevel("Level6");
	}

	public void load_scens7(){
		
		Application.LoadLevel("Level7");
	}





	// Function to return to the main menu.
	public void exit_game(){
		// Called for Escape in Update. It switches to the "MainMenu" scene rather than quitting
		// the application.
		Application.LoadLevel("MainMenu");
	}
}
