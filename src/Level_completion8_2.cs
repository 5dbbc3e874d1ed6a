/*
 * Sets Complete_3 and Complete_4 in PlayerPrefs to 1 while objects named Ring1_box_collider3 or 4
 * overlap this trigger, and to 0 after they leave. An enter shows the plus-200 indicator, and
 * after one second Invoke adds 200 to the saved Score and hides the indicator. An exit does the
 * same with the minus-200 indicator and a 200-point deduction.
 */
using UnityEngine;

public class Level_completion8_2 : MonoBehaviour {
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
		// Logs the name of every entering object, not only the matching ones. This helps confirm
		// the exact names that the string comparisons below expect.
		Debug.Log ("On triger Enters "+other.gameObject.name);
		if (other.gameObject.name == "Ring1_box_collider3") {
			PlayerPrefs.SetInt ("Complete_3", 1);
			score_pluse_200.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_200", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider4") {
			PlayerPrefs.SetInt ("Complete_4", 1);
			score_pluse_200.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_200", 1f);
		}

	}
	void add_score_200(){
		// A missing Score reads as 0, so the first award stores 200, and a Score of 1000 becomes
		// 1200.
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + 200);

		PlayerPrefs.Save ();
		score_pluse_200.SetActive (false);
	}

	void minus_socre_200(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 200);

		PlayerPrefs.Save ();
		score_minus_200.SetActive (false);
	}
	void OnTriggerExit (Collider other){
		if (other.gameObject.name == "Ring1_box_collider3") {
			PlayerPrefs.SetInt ("Complete_3", 0);
			score_minus_200.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_200", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider4") {
			PlayerPrefs.SetInt ("Complete_4", 0);
			score_minus_200.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_200", 1f);
		}
	}
}
