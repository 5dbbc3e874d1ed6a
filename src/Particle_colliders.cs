using UnityEngine;

public class Particle_colliders : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each particle hit pushes the struck rigidbody up by 250, with a random sideways push between
	/// -50 and 50.
	/// </summary>
	void OnParticleCollision(GameObject other)
	{
		Debug.Log ("Particle collider");
		Rigidbody body = other.GetComponent<Rigidbody>();
		if(body)
		{
			// The Vector2 converts to a Vector3 with z set to 0, so there is no push along z.
			body.AddForce(new Vector2(Random.Range(-50f,50f), 250));
			
		}
		
	}
}
