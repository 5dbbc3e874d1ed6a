/*
 * Scores three rings by the trigger colliders Ring1_box_collider4 to 6, storing flags Complete_4
 * to Complete_6 in PlayerPrefs. Entering shows the +100 popup, and one second later 100 is added
 * to the saved Score and the popup is hidden. Leaving shows the −100 popup and subtracts 100 after
 * the same delay.
 */
using UnityEngine;

public class Level_completion10_m : MonoBehaviour 
{
	public int Level;
	public GameObject score_pluse_100;
	public GameObject score_pluse_200;
	public GameObject score_pluse_500;
	public GameObject score_minus_100;
	public GameObject score_minus_200;
	public GameObject score_minus_500;
	
	/// <summary>
	/// Hides all six popups at start; this class only toggles the 100-point pair after that.
	/// </summary>
	void Start () 
	{	score_pluse_100.SetActive(false);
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
		if(other.gameObject.name=="Ring1_box_collider4")
		{
			
			PlayerPrefs.SetInt("Complete_4", 1);
			score_pluse_100.SetActive(true);
			PlayerPrefs.Save();
			// The popup stays visible during the one-second delay; add_score_100 then raises
			// Score, for example from 300 to 400, and hides the popup.
			Invoke("add_score_100",1);
		}
		if(other.gameObject.name=="Ring1_box_collider5")
		{
				
				PlayerPrefs.SetInt("Complete_5", 1);
				score_pluse_100.SetActive(true);
				PlayerPrefs.Save();
				Invoke("add_score_100",1);
		}
		if(other.gameObject.name=="Ring1_box_collider6")
		{
			PlayerPrefs.SetInt("Complete_6", 1);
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
	/// <summary>
	/// Score is a plain int with no lower bound, so exits can push it below zero, for example from
	/// 0 to −100.
	/// </summary>
	void minus_socre_100()
	{
		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-100);
		PlayerPrefs.Save();
		score_minus_100.SetActive(false);
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.name=="Ring1_box_collider4")
		{
			
			PlayerPrefs.SetInt("Complete_4", 0);
			score_minus_100.SetActive(true);
			PlayerPrefs.Save();
			// When entry and exit overlap within a second, both delayed calls stay pending, so
			// Score returns to its starting value.
			Invoke("minus_socre_100",1);		
		}
		if(other.gameObject.name=="Ring1_box_collider5")
		{
			
			PlayerPrefs.SetInt("Complete_5", 0);
			score_minus_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("minus_socre_100",1);	
		}
		if(other.gameObject.name=="Ring1_box_collider6")
		{
			
			PlayerPrefs.SetInt("Complete_6", 0);
			score_minus_100.SetActive(true);
			PlayerPrefs.Save();
			Invoke("minus_socre_100",1);	
		}
		
	}
}
