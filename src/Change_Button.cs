/*
 * A component whose Start and Update callbacks are empty, so attaching it does nothing.
 */
using UnityEngine;

public class Change_Button : MonoBehaviour {



	void Start () {
	
	}

	
	void Update () {
	
	}
}
