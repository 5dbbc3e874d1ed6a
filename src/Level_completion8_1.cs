/*
 * Records whether objects named Ring1_box_collider1 or Ring1_box_collider2 overlap this trigger,
 * setting Complete_1 or Complete_2 to 1 on enter and 0 on exit in PlayerPrefs. Each change shows a
 * 100-point indicator. It then schedules, one second later and by method name through Invoke, a
 * method that changes the saved Score by 100 and hides that indicator again.
 */
using UnityEngine;

public class Level_completion8_1 : MonoBehaviour {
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
		if (other.gameObject.name == "Ring1_box_collider1") {
			PlayerPrefs.SetInt ("Complete_1", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			// Invoke finds the method by its name, so this string must match add_score_100
			// exactly. If the method is renamed and this string is not, no points are awarded.
			Invoke ("add_score_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider2") {
			PlayerPrefs.SetInt ("Complete_2", 1);
			score_pluse_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("add_score_100", 1f);
		}

	}
	void add_score_100(){
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") + 100);

		PlayerPrefs.Save ();
		score_pluse_100.SetActive (false);
	}

	void minus_socre_100(){
		// If an object enters and leaves within one second, both calls are queued and Score ends
		// where it started: 500 becomes 600, then 500 again.
		PlayerPrefs.SetInt ("Score", PlayerPrefs.GetInt ("Score") - 100);

		PlayerPrefs.Save ();
		score_minus_100.SetActive (false);
	}

	void OnTriggerExit (Collider other){
		
		if (other.gameObject.name == "Ring1_box_collider1") {
			PlayerPrefs.SetInt ("Complete_1", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
		if (other.gameObject.name == "Ring1_box_collider2") {
			PlayerPrefs.SetInt ("Complete_2", 0);
			score_minus_100.SetActive (true);
			PlayerPrefs.Save ();
			Invoke ("minus_socre_100", 1f);
		}
	}
}
