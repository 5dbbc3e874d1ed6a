using UnityEngine;

public class collision_detection : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnParticleCollision(GameObject other) {

		Debug.Log ("Particle collider");
		}

	void OnCollisionEnter(Collision collision) {
		
		Debug.Log ("collision "+ collision.gameObject.name);
		
	}

	void OnTriggerEnter(Collider other) {

		// Removes any collider entering this trigger; a Rigidbody is needed on one side for the
		// event.
		Destroy (other.gameObject);
	}






}
