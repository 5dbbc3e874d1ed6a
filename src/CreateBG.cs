/*
 * Spawns one copy of the assigned BG object when the scene starts.
 */
using UnityEngine;

public class CreateBG : MonoBehaviour {

	public GameObject BG;

	void Start () 
	{
		Instantiate(BG);
	}

	void Update () {
	
	}
}
