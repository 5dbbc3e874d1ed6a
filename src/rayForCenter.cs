/*
 * Each frame casts a 10-unit ray world-forward from this object and stores the hit in the static
 * LevelBox; a miss keeps the old value.
 */
using UnityEngine;

public class rayForCenter : MonoBehaviour {

	RaycastHit hit;
	Ray ray;

	public static Transform LevelBox;

	void Start () {}

	void Update () 
	{
		ray.origin = transform.position;
		ray.direction = Vector3.forward;
		if(Physics.Raycast(ray,out hit,10.0f))
		{
			LevelBox = hit.transform;		
		}
	}
}
