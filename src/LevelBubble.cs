/*
 * Drives one level bubble on the level map: it unlocks once its level number is at most
 * Current_level and shows a star object for that level's stored result.
 */
using UnityEngine;

using UnityEngine.UI;

public class LevelBubble : MonoBehaviour {

	public int level;
	private  string Choose;

	public GameObject star1;
	public GameObject star2;
	public GameObject star3;

	public GameObject LevelStatus;

	public GameObject PlayOnPressed;

	int CurrentLevel;


	// Use this for initialization
	void Start () 
	{
		
		CurrentLevel = PlayerPrefs.GetInt("Current_level");

		star1.SetActive(false);
		star2.SetActive(false);
		star3.SetActive(false);

		LevelStatus.SetActive(false);
		PlayOnPressed.SetActive(false);

		// Clears any earlier choice by storing "0" in LevelPressed.
		PlayerPrefs.SetString("LevelPressed","0");
		PlayerPrefs.Save();

		GetComponent<CircleCollider2D>().enabled = false;

	
	}
	
	// Update is called once per frame
	void Update () 
	{
		CurrentLevel = PlayerPrefs.GetInt("Current_level");


		if(level <= CurrentLevel)
		{
			GetComponent<Animator>().SetBool("Bubble_anim",true);
			GetComponent<CircleCollider2D>().enabled = true;
			
		}

		// Because of the break at the end, the body runs once when Current_level is at least 1,
		// and not at all when it is 0, so stars stay hidden.
		for(int i = 1 ; i <= CurrentLevel ; i++)
		{

					string star_key = "Levle" + level + "_start";
					int value = PlayerPrefs.GetInt(star_key);
					
					// Unlike the level panel, each value shows a single star object: 2 shows only
					// star2.
					switch (value)
					{
					case 1:
							star1.SetActive(true);
							star2.SetActive(false);
							star3.SetActive(false);
							break;
					case 2:
							star1.SetActive(false);
							star2.SetActive(true);
							star3.SetActive(false);
							break;
					case 3:
							star1.SetActive(false);
							star2.SetActive(false);
							star3.SetActive(true);
							break;
				
					}
			break;
		}

	}
}
