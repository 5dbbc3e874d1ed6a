/*
 * Pulls this rigidbody toward attractedTo every physics step with a force that grows linearly with
 * their separation.
 */
using UnityEngine;

public class ObjectPuller : MonoBehaviour {

    public GameObject attractedTo;
    public float strengthOfAttraction;

    // Use this for initialization
    void Start () {
	
	}
	
    void FixedUpdate()
    {
        Vector3 forceDirection = attractedTo.transform.position - transform.position;
        gameObject.rigidbody.AddForce(strengthOfAttraction * forceDirection);
    }
}	
