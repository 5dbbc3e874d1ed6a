using UnityEngine;

public class LevelChooserInputHandle : MonoBehaviour {

	private string button_name;

	public GameObject LaveStatus;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		for(int i = 0; i < Input.touchCount; i++) 
		{
			// A zero direction hits any 2D collider under the touch, which opens LaveStatus.
			RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.GetTouch(i).position), Vector2.zero); 
			if (hit.collider != null) 
			{
				
				Debug.Log ("Target Position: " + hit.collider.name);
				
				
				LaveStatus.SetActive(true);
				
				
			}
		}
		
		// touch detection
		for(int i = 0; i < Input.touchCount; i++) 
		{
			
			if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{
				if (Input.GetTouch (i).tapCount == 1) 
				{//as singsle tab
					
					Touch touch = Input.GetTouch(i);
					Ray ray = Camera.main.ScreenPointToRay(touch.position);


					Debug.Log("Level bubble pressed.."+button_name);
					
					RaycastHit hit;
					
					// This 3D raycast does not hit 2D colliders such as LevelBubble's
					// CircleCollider2D.
					if ( Physics.Raycast(ray,out hit,100) )
					{
						button_name = hit.transform.gameObject.name;
						
						switch(button_name)
						{
						case "1":
							// 1 pressed
							break;
							
						case "2":
							// 2 pressed
							break;
							
							
						}
						
					}
				}
				//===================single tap over
				
				
				if( Input.GetTouch(i).tapCount == 2 ) //as doble tab
				{

				}
			}



			
			
		}


		if(Input.GetKeyDown("a"))
		{


		}


		if(Input.GetKeyDown("escape"))
		{
			Debug.Log("Back pressed...");


		}



	}
}
