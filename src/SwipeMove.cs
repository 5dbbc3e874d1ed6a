/*
 * Pushes the attached Rigidbody sideways with a fixed force, from arrow keys or a touch swipe.
 * Update runs detectSwipe and then checks the keys, and both routes end in swipeLeft or
 * swipeRight. initialTouch and hasSwiped allow one push per touch, from its start to its end.
 */
using UnityEngine;

public class SwipeMove : MonoBehaviour {

    private Vector2 direction;
    private Touch initialTouch = new Touch();
    private Rigidbody body;
    private float distance;
    private bool hasSwiped;
    private float force = 200f;
    public float speed = 1.0F;

    // Use this for initialization
    void Start () {
        body = GetComponent<Rigidbody> ();
    }
	
	// Update is called once per frame
	void Update () {
        detectSwipe();
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            swipeRight();
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            swipeLeft();
        }
	}

    private void detectSwipe () {
        foreach (Touch touch in Input.touches) {
            if (touch.phase == TouchPhase.Began) {
                initialTouch = touch;
            } else if (touch.phase == TouchPhase.Moved && !hasSwiped) {
                // Start minus current, so moving left gives a positive deltaX: going from x 300 to
                // 150 with 20 up gives deltaX 150 and a distance of about 151, which is over 100,
                // so swipeLeft runs.
                float deltaX = initialTouch.position.x - touch.position.x;
                float deltaY = initialTouch.position.y - touch.position.y;
                distance = Mathf.Sqrt ((deltaX * deltaX) + (deltaY * deltaY));
                bool swipedSideways = Mathf.Abs (deltaX) > Mathf.Abs (deltaY);

                if (distance > 100f) {
                    if (swipedSideways && deltaX > 0) {
                        swipeLeft();
                    } else if (swipedSideways && deltaX <= 0) {
                       swipeRight();
                    }

                    // Also set for mostly vertical moves, which push nothing but still use up this
                    // touch.
                    hasSwiped = true;
                }
            } else if (touch.phase == TouchPhase.Ended){
                initialTouch = new Touch ();
                hasSwiped = false;
            }
        }
    }

    void swipeLeft() {
        if (body) {
            body.AddForce (new Vector2 (direction.x - force, 0));
        }
    }

     void swipeRight() {
        if (body) {
            body.AddForce (new Vector2 (direction.x + force, 0));
        }
    }
}
