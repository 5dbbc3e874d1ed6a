/*
 * Reacts to objects named Ring1 to Ring5 entering or leaving this trigger, writing 1 on enter and
 * 0 on exit into PlayerPrefs. Ring3 and Ring4 set Complete_3 and Complete_4 and spawn a copy of
 * ScoreAdd or ScoreSubstrack. Ring1, Ring2 and Ring5 only set their RingN_inside flags.
 */
using UnityEngine;

public class Level_completionGreen: MonoBehaviour {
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
		case "Ring5":
			PlayerPrefs.SetInt ("Ring5_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring3":
			PlayerPrefs.SetInt ("Complete_3", 1);
			PlayerPrefs.Save ();
			// Instantiate makes a new copy each time, so repeated entries create more copies
			// instead of reusing one. This path does not change Score.
			Instantiate (ScoreAdd);
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Complete_4", 1);
			PlayerPrefs.Save ();
			Instantiate (ScoreAdd);
			break;
		}
	}

	void add_score(){
		// Adds a fixed 100 to the saved Score, reading a missing key as 0.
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
		case "Ring5":
			PlayerPrefs.SetInt ("Ring5_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring3":
			PlayerPrefs.SetInt ("Complete_3", 0);
			PlayerPrefs.Save ();
			Instantiate (ScoreSubstrack);
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Complete_4", 0);
			PlayerPrefs.Save ();
			Instantiate (ScoreSubstrack);
			break;
		}
		
	}
}
