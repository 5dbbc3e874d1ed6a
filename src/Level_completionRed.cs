/*
 * Writes PlayerPrefs flags as objects named Ring1 to Ring5 enter (1) or leave (0) this trigger.
 * Ring1 and Ring2 count as completions: they set Complete_1 or Complete_2 and spawn a copy of
 * ScoreAdd on enter or ScoreSubstrack on exit. Ring3, Ring4 and Ring5 only update Ring3_inside,
 * Ring4_inside and Ring5_inside.
 */
using UnityEngine;

public class Level_completionRed: MonoBehaviour {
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
		// Names not listed in the switch have no effect, so a ring object with a different name is
		// ignored.
		switch (other.gameObject.name) {
		case "Ring3":
			PlayerPrefs.SetInt ("Ring3_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Ring4_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring5":
			PlayerPrefs.SetInt ("Ring5_inside", 1);
			PlayerPrefs.Save ();
			break;
		case "Ring1":
			PlayerPrefs.SetInt ("Complete_1", 1);
			PlayerPrefs.Save ();
			Instantiate (ScoreAdd);
			break;
		case "Ring2":
			PlayerPrefs.SetInt ("Complete_2", 1);
			PlayerPrefs.Save ();
			Instantiate (ScoreAdd);
			break;
		}
	}

	void add_score(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + 100);

		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Subtracts a flat 100 from Score and saves right away. From 0, the stored value becomes -100.
	/// </summary>
	void minus_socre(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 100);

		PlayerPrefs.Save ();
	}
	void OnTriggerExit (Collider other){
		switch (other.gameObject.name) {
		case "Ring3":
			PlayerPrefs.SetInt ("Ring3_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring4":
			PlayerPrefs.SetInt ("Ring4_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring5":
			PlayerPrefs.SetInt ("Ring5_inside", 0);
			PlayerPrefs.Save ();
			break;
		case "Ring1":
			PlayerPrefs.SetInt ("Complete_1", 0);
			PlayerPrefs.Save ();
			Instantiate (ScoreSubstrack);
			break;
		case "Ring2":
			PlayerPrefs.SetInt ("Complete_2", 0);
			PlayerPrefs.Save ();
			Instantiate (ScoreSubstrack);
			break;
		}
		
	}
}
