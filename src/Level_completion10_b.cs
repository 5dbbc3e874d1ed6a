/*
 * Watches three ring colliders enter and leave this trigger. On entry it sets the matching
 * Complete_1 to Complete_3 flag to 1 in PlayerPrefs and shows the +100 popup; one second later
 * add_score_100 adds 100 to the saved Score and hides the popup. Exit mirrors this with a flag of
 * 0, the −100 popup and minus_socre_100.
 */
using UnityEngine;

public class Level_completion10_b : MonoBehaviour {
	
	public int Level;
	public GameObject score_pluse_100;
	public GameObject score_pluse_200;
	public GameObject score_pluse_500;
	public GameObject score_minus_100;
	public GameObject score_minus_200;
	public GameObject score_minus_500;

	void Start () 
	{
		// Every popup starts hidden; this class only ever shows the two 100-point ones.
		score_pluse_100.SetActive(false);
		score_pluse_200.SetActive(false);
		score_pluse_500.SetActive(false);
		score_minus_100.SetActive(false);
		score_minus_200.SetActive(false);
		score_minus_500.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="Ring1_box_collider1")
		{
				
				PlayerPrefs.SetInt("Complete_1", 1);
				score_pluse_100.SetActive(true);
				PlayerPrefs.Save();
				// Invoke finds the method by name, so add_score_100 must keep this exact spelling.
				// For example, a Score of 300 becomes 400 one second after entry.
				Invoke("add_score_100",1);

		}
		if(other.gameObject.name=="Ring1_box_collider2")
		{
			
			PlayerPrefs.SetInt("Complete_2", 1);
			score_pluse_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("add_score_100",1);
		}
		if(other.gameObject.name=="Ring1_box_collider3")
		{
			
			PlayerPrefs.SetInt("Complete_3", 1);
			score_pluse_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("add_score_100",1);

		}
	}
	void add_score_100()
	{
		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+100);
		PlayerPrefs.Save();
		score_pluse_100.SetActive(false);
	}
	void minus_socre_100()
	{


		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-100);
		PlayerPrefs.Save();
		score_minus_100.SetActive(false);
	}
	
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name=="Ring1_box_collider1")
		{
			
			PlayerPrefs.SetInt("Complete_1", 0);
			score_minus_100.SetActive(true);

			PlayerPrefs.Save();
			// If a ring enters and leaves within one second, both delayed calls still run, so
			// Score ends where it started while the flag ends at 0.
			Invoke("minus_socre_100",1);		
		}
		if(other.gameObject.name=="Ring1_box_collider2")
		{
			
			PlayerPrefs.SetInt("Complete_2", 0);
			score_minus_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("minus_socre_100",1);	
		}
		if(other.gameObject.name=="Ring1_box_collider3")
		{
			
			PlayerPrefs.SetInt("Complete_3", 0);
			score_minus_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("minus_socre_100",1);	
		}
		
	}
}
