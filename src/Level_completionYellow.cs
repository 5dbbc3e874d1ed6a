/*
 * Handles objects named Ring1 to Ring5 entering and leaving this trigger by writing PlayerPrefs
 * flags: 1 on enter and 0 on exit. Here only Ring5 counts as a completion, setting Complete_5 and
 * spawning a copy of ScoreAdd or ScoreSubstrack. Ring1 to Ring4 only update their RingN_inside
 * flags, which Level_completionGreen and Level_completionRed also write.
 */
using UnityEngine;

public class Level_completionYellow: MonoBehaviour {
	public int Level = 0;

	public GameObject ScoreAdd;
	public GameObject ScoreSubstrack;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerEnter (Collider other)
	{
		switch (other.gameObject.name) {
		case "Ring1":
			PlayerPrefs.SetInt ("Ring1_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring2":
			PlayerPrefs.SetInt ("Ring2_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring3":
			PlayerPrefs.SetInt ("Ring3_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Ring4_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring5":
			// Save is called right after each write, so the flag reaches storage at once instead
			// of waiting for the application to quit.
			PlayerPrefs.SetInt ("Complete_5", 1);
			PlayerPrefs.Save ();
			Instantiate (ScoreAdd);
			break;
		
		}
	}

	void add_score(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + 100);

		PlayerPrefs.Save ();
	}

	void minus_socre(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 100);

		PlayerPrefs.Save ();
	}
	void OnTriggerExit (Collider other){
		switch (other.gameObject.name) {
		case "Ring1":
			PlayerPrefs.SetInt ("Ring1_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring2":
			PlayerPrefs.SetInt ("Ring2_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring3":
			PlayerPrefs.SetInt ("Ring3_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Ring4_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring5":
			PlayerPrefs.SetInt ("Complete_5", 0);
			PlayerPrefs.Save ();
			Instantiate (ScoreSubstrack);
			break;
		
		}
		
	}
}
