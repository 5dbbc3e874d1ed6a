using UnityEngine;

public class Level_completion : MonoBehaviour {

	public int Level;
	public GameObject Ring1,Ring2,Ring3,Ring4,Ring5;
	public GameObject ScoreAdd;
	public GameObject ScoreSubstrack;



	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void InstansiateScoreAdd()
	{
		GameObject popup=Instantiate(ScoreAdd) as GameObject;
		// Popups appear at this object's position, not the ring's.
		popup.transform.position=transform.position;
	}
	void InstansiateScoreSubstrackt()
	{
		GameObject popup=Instantiate(ScoreSubstrack) as GameObject;
		popup.transform.position=transform.position;
	}

	/// <summary>
	/// Entering a ring marks it complete and inside, and spawns a score popup here.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
			// Ring identity comes from the object name; only Ring1 to Ring5 are handled.
			switch (other.gameObject.name)
			{
			case "Ring1":  //Ring1 logic
				// Complete_N keys are shared with Level_completion10_b and _m, which write the
				// same names.
				PlayerPrefs.SetInt("Complete_1", 1);
				PlayerPrefs.Save();
				InstansiateScoreAdd();
				PlayerPrefs.SetInt("Ring1_inside",1);
				PlayerPrefs.Save();
				break;//Ring1 logic end

			case "Ring2": //Ring2 logic
				PlayerPrefs.SetInt("Complete_2", 1);
				PlayerPrefs.Save();
				InstansiateScoreAdd();
				PlayerPrefs.SetInt("Ring2_inside",1);
				PlayerPrefs.Save();
				break; //Ring2 logic  end

			case "Ring3":  //Ring3 logic
				PlayerPrefs.SetInt("Complete_3", 1);
				PlayerPrefs.Save();
				InstansiateScoreAdd();
				PlayerPrefs.SetInt("Ring3_inside",1);
				PlayerPrefs.Save();
				break;//Ring3 logic end

			case "Ring4": //Ring4 logic
				PlayerPrefs.SetInt("Complete_4", 1);
				PlayerPrefs.Save();
				InstansiateScoreAdd();
				PlayerPrefs.SetInt("Ring4_inside",1);
				PlayerPrefs.Save();
				break;//Ring4 logic end

			case "Ring5": //Ring5 logic
				PlayerPrefs.SetInt("Complete_5", 1);
				PlayerPrefs.Save();
				InstansiateScoreAdd();
				PlayerPrefs.SetInt("Ring5_inside",1);
				PlayerPrefs.Save();
				break;//Ring5 logic end
			}
	}
	void add_score()
	{
		// Adds 100 to the saved Score; a missing key counts as 0.
		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")+100);
		PlayerPrefs.Save();
	}
	void minus_socre()
	{
		// Subtracts 100 with no lower bound, so Score can go negative.
		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score")-100);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Leaving undoes the enter: both flags reset to 0 and a minus popup spawns here.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		switch (other.gameObject.name)
		{
			case "Ring1":  //Ring1 logic
			PlayerPrefs.SetInt("Complete_1", 0);
			PlayerPrefs.Save();
			InstansiateScoreSubstrackt();
			PlayerPrefs.SetInt("Ring1_inside",0);
			PlayerPrefs.Save();
			break;//Ring1 logic end

			case "Ring2": //Ring2 logic
			PlayerPrefs.SetInt("Complete_2", 0);
			PlayerPrefs.Save();
			InstansiateScoreSubstrackt();
			PlayerPrefs.SetInt("Ring2_inside",0);
			PlayerPrefs.Save();
			break; //Ring2 logic  end

			case "Ring3":  //Ring3 logic
			PlayerPrefs.SetInt("Complete_3", 0);
			PlayerPrefs.Save();
			InstansiateScoreSubstrackt();
			PlayerPrefs.SetInt("Ring3_inside",0);
			PlayerPrefs.Save();
			break;//Ring3 logic end


			case "Ring4": //Ring4 logic
			PlayerPrefs.SetInt("Complete_4", 0);
			PlayerPrefs.Save();
			InstansiateScoreSubstrackt();
			PlayerPrefs.SetInt("Ring4_inside",0);
			PlayerPrefs.Save();
			break;//Ring4 logic end

			case "Ring5": //Ring5 logic
			PlayerPrefs.SetInt("Complete_5", 0);
			PlayerPrefs.Save();
			InstansiateScoreSubstrackt();
			PlayerPrefs.SetInt("Ring5_inside",0);
			PlayerPrefs.Save();
			break;//Ring5 logic end
		}
	}
}
