/*
 * Turns arrow-key presses into Animator integer flags and a random direction value.
 */
using UnityEngine;

public class fish_movement : MonoBehaviour {
	private Animator anim;
	public float speed = 1.0f;
	private float startTime;
	private float journeyLength; 
	private int randDir = 1;


	// Use this for initialization
	void Start () {

		anim = gameObject.GetComponent<Animator>();
		startTime = Time.time;

	}
	
	// Update is called once per frame
	void Update () {
		// Right arrow clears ideal and right and sets left to 1; Left arrow does the mirror.
		if(Input.GetKeyDown(KeyCode.RightArrow)) {

			anim.SetInteger("ideal",0);
			anim.SetInteger("right",0);
			anim.SetInteger("left",1);
			// Integer Random.Range excludes its maximum, so randDir is 1, 2 or 3.
			randDir = Random.Range(1, 4);
		}
		if(Input.GetKeyDown(KeyCode.LeftArrow)) {
			
			anim.SetInteger("ideal",0);
			anim.SetInteger("right",1);
			anim.SetInteger("left",0);
			randDir = Random.Range(1, 4);
		} 
	}  
}
