/*
 * Counts button taps on a level and shows a try-again window when the allowed taps run out. The
 * rules depend on the PlayingNow level number: up to 5, taps count up without limit; from 6 to 20,
 * they count MaxTapCount down; above 20, only the level label is shown. The count is copied to the
 * TapCount key after each change.
 */
using UnityEngine;

public class Tab_count : MonoBehaviour {


	public int MaxTapCount;
	
	 GUIStyle TextStyle  = new GUIStyle();
	
	private int counter;
	public GameObject tryAgain_window;
	public int Level;
	
	public GUIText tap_count;
	public GUIText Level_text;
	
	private int Tab_counter;
	
	
	string obj_name;
	
	private float Time_left = 2.0f;
	private float TimerTime = 90.0f;

	void Start ()
	{

		TextStyle.normal.textColor = Color.yellow;  
		TextStyle.fontSize = 20;
		TextStyle.fontStyle = FontStyle.BoldAndItalic;

		tryAgain_window.SetActive(false);

		PlayerPrefs.SetInt("TapCount",MaxTapCount);
		PlayerPrefs.Save();

    }

	void OnGUI()
	{
		if(PlayerPrefs.GetInt("PlayingNow") <= 20)
		{
			tap_count.material.color = new Color(0.99f,0.2f,0f,1f);
			tap_count.text = "Tap: "+MaxTapCount.ToString();
			
			if(PlayerPrefs.GetInt("PlayingNow") <= 5)
			{
				tap_count.text = "Tap: "+counter.ToString();
			}
			else if(PlayerPrefs.GetInt("PlayingNow") > 5)
			{
				Level_text.text = "Level: "+Level.ToString();
			}
			
			// Time_left falls by frame time only on Repaint events and wraps back to 2, giving a
			// two-second cycle; with 10 or fewer taps left on levels 6 to 20, the text takes one
			// colour for the first second and the other for the second.
			if(Time_left > 0 && Event.current.type == EventType.Repaint)
			{
				Time_left -= Time.deltaTime;
			}
			if(Time_left <= 0)
			{
				Time_left = 2.0f;
			}
			
			if(Time_left > 1 && PlayerPrefs.GetInt("PlayingNow") > 5 && MaxTapCount <= 10 )
			{
				
				tap_count.material.color = new Color(0.145f,0f,0.588f,1f);
				
				
			}
			
			if(Time_left < 1 && PlayerPrefs.GetInt("PlayingNow") > 5 && MaxTapCount <= 10)
			{
				tap_count.material.color = new Color(0.99f,0.2f,0f,1f);
				
			}
		}
		else if(PlayerPrefs.GetInt("PlayingNow") > 20)
		{
			Level_text.text = "Level: "+Level.ToString();
		}

    }

    // Update is called once per frame
    void Update () 
	{
	
		// touch detection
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
						case "button_onRelease":
						case "button_onRelease_r":


							if(PlayerPrefs.GetInt("PlayingNow") <= 20)
							{

								if(PlayerPrefs.GetInt("PlayingNow") > 5)
								{
									//maxcount
									if(MaxTapCount > 0)
									{
										// The count stops at 0, so each further tap calls
										// show_tryAgain again; with MaxTapCount 3, the third tap
										// opens the window.
										MaxTapCount--;
									}
									if(MaxTapCount == 0)
									{
										show_tryAgain();
									}
									PlayerPrefs.SetInt("TapCount",MaxTapCount);
									PlayerPrefs.Save();
								}
							else if(PlayerPrefs.GetInt("PlayingNow") <= 5)
								{
									counter++;
									PlayerPrefs.SetInt("TapCount",counter);
									PlayerPrefs.Save();
								}
							}
							
							break;
							
						default:
							
							break;
						}
						
					}
				}
				//=================+ singl tap over
				
				
				if( Input.GetTouch(i).tapCount == 2 ) //as doble tab
				{
					
				}
			}
		}
		
		// The space key counts as a tap only on levels 6 to 20, using the same countdown as a
		// touch.
		if(Input.GetKeyDown("space") && PlayerPrefs.GetInt("PlayingNow") > 5 && PlayerPrefs.GetInt("PlayingNow") <= 20)
		{
			if(MaxTapCount > 0)
			{
				MaxTapCount--;
			}
			if(MaxTapCount == 0)
			{
				show_tryAgain();
			}
			PlayerPrefs.SetInt("TapCount",MaxTapCount);
			PlayerPrefs.Save();
		}

		
		// While CountDownTimeOver is 1, the window is shown every frame.
		if(PlayerPrefs.GetInt("CountDownTimeOver") == 1)
		{
			//try again pop-up
			show_tryAgain();
		}

	}

	
	void show_tryAgain()
	{
		tryAgain_window.SetActive(true);
		// Stop_timer sets Time.timeScale to 0 two seconds later, freezing the scene; Player9 sets
		// it back to 1 when a level starts.
		Invoke("Stop_timer",2.0f);
	}
	
	void Stop_timer()
	{
		Time.timeScale = 0;
	}
}
