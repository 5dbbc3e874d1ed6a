using UnityEngine;

public class Loading : MonoBehaviour {

	public int level;
	public GameObject RingandToss;

	public GameObject Background;

	public float loadingSec = 2.0f;

	// Use this for initialization
	void Start ()
	{

		Instantiate(Background);

		Instantiate(RingandToss);

	}
	
	// Update is called once per frame
	void Update () 
	{
		// After loadingSec seconds, loads the scene named "Level" plus level. For example, level 4
		// loads "Level4".
		if(Time.timeSinceLevelLoad > loadingSec)
		{
			Application.LoadLevel("Level"+level);
		}
	}
}
