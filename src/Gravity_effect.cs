using UnityEngine;

public class Gravity_effect : MonoBehaviour {

	private float force =2.5f;
	private Vector3 dir;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	
	
	void FixedUpdate() 
	{
		dir.x = Input.acceleration.x;
		dir.y = Input.acceleration.y;
		// Tilt sets world gravity for every rigidbody, scaled by 2.5; z stays zero.
		Physics.gravity =dir*force;


	}

	void OnParticleCollision(GameObject other)
	{
		Debug.Log("collision ");
	}


	void OnCollisionEnter(Collision collision)
	{
		
	}


}
