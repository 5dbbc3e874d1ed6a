/*
 * Tracks whether objects named Ring1_box_collider7, 8 or 9 overlap this trigger, storing 1 on
 * enter and 0 on exit in PlayerPrefs under Complete_7 to Complete_9. An enter shows the plus-100
 * indicator, and one second later Invoke runs add_score_100, which raises the saved Score by 100
 * and hides the indicator. An exit does the same with the minus-100 indicator and a 100-point
 * deduction. Score and the Complete keys live in PlayerPrefs, so any other script reading those
 * keys sees these changes.
 */
using UnityEngine;

public class Level_completion10_t : MonoBehaviour {
	public int Level = 0;

	public GameObject score_pluse_100;
	public GameObject score_pluse_200;
	public GameObject score_pluse_500;
	public GameObject score_minus_100;
	public GameObject score_minus_200;
	public GameObject score_minus_500;
	// Use this for initialization
	void Start () {
		// All six indicator objects start hidden. Every field needs an assigned object, because
		// SetActive on an unassigned field throws.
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
		if (other.gameObject.name == "Ring1_box_collider7") {
			PlayerPrefs.SetInt ("Complete_7", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider8") {
			PlayerPrefs.SetInt ("Complete_8", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider9") {
			PlayerPrefs.SetInt ("Complete_9", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}

	}
	void add_score_100(){
		// GetInt returns 0 when Score is missing, so the first award stores 100, and a Score of
		// 300 becomes 400. Each entry queues its own call, and the first call to run hides the
		// shared indicator.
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
		if (other.gameObject.name == "Ring1_box_collider7") {
			PlayerPrefs.SetInt ("Complete_7", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider8") {
			PlayerPrefs.SetInt ("Complete_8", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider9") {
			PlayerPrefs.SetInt ("Complete_9", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
	}
}
