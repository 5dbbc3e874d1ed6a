using UnityEngine;

/// <summary>
/// Main menu controller. Tapped objects are matched by name to choose the next scene.
/// </summary>
public class Main_menu_script : MonoBehaviour {

	private string obj_name;

	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {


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
							
						case "play":
							
							// "play" and "Levels" both lead to the same level map scene.
							Application.LoadLevel("Levels");
							
							break;
						case "Levels":

							Application.LoadLevel("Levels");

							break;
							
						case "Settings":
							Application.LoadLevel("Settings");
							break;
							
						case "Exit":
							
							exit_game();
							
							break;
							
						}
						
					}
					
				}
				
				
				if(Input.GetTouch(i).tapCount == 2){
					
				}//end of double tap if
			}
		}

		// On the main menu, Escape or the back key quits the application.
		if (Input.GetKeyDown (KeyCode.Escape)) {

			exit_game();
		}

	}//end of update

	public void exit_game(){
		Application.Quit();
	}
}
