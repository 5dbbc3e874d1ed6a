/*
 * Handles taps on a level-select screen. Each new single tap is ray-cast into 2D physics, and the
 * name of the object it hits picks an action. Names "1" to "30" save the level as LevelPressed and
 * show the LevelStatus panel 0.2 s later. Play_Btn loads the scene named "loading " plus that
 * saved value, and Exit_BTN resets it to "0" and hides the panel. PlayerPrefs carries the choice
 * from one tap to the next, so Play_Btn relies on an earlier level tap.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour 

	{
		/// <summary>
		/// This holds the name of the last hit object; it is logged before being overwritten, so
		/// the log shows the previous tap's choice.
		/// </summary>
		private string Choose;
		public GameObject PlayOnPressed;
		public GameObject LevelStatus;


		void Start()
		{
			Time.timeScale = 1;

		}

		void Update()
		{

			for (int i = 0; i < Input.touchCount; ++i)
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began)
				{
					// Requiring a tapCount of 1 skips the second tap of a double tap.
					if(Input.GetTouch(i).tapCount == 1)
					{
						Debug.Log("Level bubble pressed.."+Choose);
						// A zero-length ray returns the collider under the touch.
						RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero);
						if(hit.collider != null)
						{
							Choose = hit.transform.gameObject.name;
							switch(Choose) 
							{	
															
								#region  PlayButton Cases
								case "1": Choose_case("1"); break;
								case "2": Choose_case("2"); break;
								case "3": Choose_case("3"); break;
								case "4": Choose_case("4"); break;
								case "5": Choose_case("5"); break;
								case "6": Choose_case("6"); break;
								case "7": Choose_case("7"); break;
								case "8": Choose_case("8"); break;
								case "9": Choose_case("9"); break;
								case "10": Choose_case("10"); break;
								case "11": Choose_case("11"); break;
								case "12": Choose_case("12"); break;
								case "13": Choose_case("13"); break;
								case "14": Choose_case("14"); break;
								case "15": Choose_case("15"); break;
								case "16": Choose_case("16"); break;
								case "17": Choose_case("17"); break;
								case "18": Choose_case("18"); break;
								case "19": Choose_case("19"); break;
								case "20": Choose_case("20"); break;
								case "21": Choose_case("21"); break;
								case "22": Choose_case("22"); break;
								case "23": Choose_case("23"); break;
								case "24": Choose_case("24"); break;
								case "25": Choose_case("25"); break;
								case "26": Choose_case("26"); break;
								case "27": Choose_case("27"); break;
								case "28": Choose_case("28"); break;
								case "29": Choose_case("29"); break;
								case "30": Choose_case("30"); break;
								case "Exit_BTN": exit_button (); break;
								case "Play_Btn": play_button(); break;
								case "dark": break;
								#endregion

								// Any other hit name hides the panel; touches that hit nothing
								// leave it as it is, and "dark" is ignored.
								default: LevelStatus.SetActive(false);break;		
							}

						}
				}	

			}


		
					
	}




		}

		void Choose_case(string choose)
		{
			PlayerPrefs.SetString("LevelPressed", choose);
			PlayerPrefs.Save();
			Invoke("Show_leveStatus",0.2f);

		}

		void Show_leveStatus()
		{
			LevelStatus.SetActive(true);
		}



		void play_button()
		{
			PlayOnPressed.SetActive(true);
			// For example, after tapping "7" this loads the scene "loading 7".
			Application.LoadLevel("loading "+PlayerPrefs.GetString("LevelPressed"));	
		}
		void exit_button()
		{
			PlayerPrefs.SetString("LevelPressed", "0");
			PlayerPrefs.Save();
			LevelStatus.SetActive(false);
		}


	}
