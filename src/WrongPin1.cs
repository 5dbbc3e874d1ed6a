/*
 * Checks the name of each collider entering or leaving this trigger; the listed ring names lead to
 * no action. The two static dictionaries are shared by every instance.
 */
using UnityEngine;
using System.Collections.Generic;
public class WrongPin1 : MonoBehaviour {

    static Dictionary<string, int> enteredRings;
    static Dictionary<string, int> exitedRings = null;
	// Use this for initialization
	void Start () {
    

	
    }
	
	// Update is called once per frame
	void Update () {
	
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "Ring1": break;
            case "Ring2": break;
            case "Ring3": break;
            case "Ring4": break;
            case "Ring5": break;
        }
    }
    void OnTriggerExit(Collider other)
    {
        switch (other.gameObject.name)
        {
            case "Ring5": 
                break;
            }
    }
}
