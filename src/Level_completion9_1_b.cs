/*
 * Keeps four PlayerPrefs flags, Complete_3 to Complete_6, at 1 while the matching
 * Ring1_box_collider3 to 6 overlaps this trigger, and at 0 once it leaves. An enter shows the
 * plus-100 indicator and schedules add_score_100 for one second later. An exit shows the minus-100
 * indicator and schedules minus_socre_100. Those delayed methods change the saved Score by 100 and
 * hide their indicator. Any other script that writes Complete_3 or Complete_4 uses the same keys,
 * so the most recent write is the one stored.
 */
using UnityEngine;

public class Level_completion9_1_b : MonoBehaviour {
	public int Level = 0;

	public GameObject score_pluse_100;
	public GameObject score_pluse_200;
	public GameObject score_pluse_500;
	public GameObject score_minus_100;
	public GameObject score_minus_200;
	public GameObject score_minus_500;
	// Use this for initialization
	void Start () {
		score_pluse_100.SetActive (false);
		score_pluse_200.SetActive (false);
		score_pluse_500.SetActive (false);
	
		score_minus_100.SetActive (false);
		score_minus_200.SetActive (false);
		score_minus_500.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter (Collider other)
	{
		// These checks are separate ifs rather than else-ifs, but a collider has only one name, so
		// at most one branch runs per event.
		if (other.gameObject.name == "Ring1_box_collider3") {
			PlayerPrefs.SetInt ("Complete_3", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider4") {
			PlayerPrefs.SetInt ("Complete_4", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider5") {
			PlayerPrefs.SetInt ("Complete_5", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider6") {
			PlayerPrefs.SetInt ("Complete_6", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
	}
	void add_score_100(){
		// With several colliders inside, each entry queues its own call. Three entries from a
		// Score of 0 give 300, and the indicator hides as soon as the first call runs.
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + 100);

		PlayerPrefs.Save ();
		score_pluse_100.SetActive (false);
	}

	void minus_socre_100(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 100);

		PlayerPrefs.Save ();
		score_minus_100.SetActive (false);
	}
	void OnTriggerExit (Collider other){
		if (other.gameObject.name == "Ring1_box_collider3") {
			PlayerPrefs.SetInt ("Complete_3", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider4") {
			PlayerPrefs.SetInt ("Complete_4", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider5") {
			PlayerPrefs.SetInt ("Complete_5", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider6") {
			PlayerPrefs.SetInt ("Complete_6", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
	}
}
