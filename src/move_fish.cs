/*
 * Moves the object at speed units per second in one of four directions, starting downward, and
 * picks a new direction on every collision. Update applies the direction chosen by randDir, and
 * OnCollisionEnter changes it.
 */
using UnityEngine;

public class move_fish : MonoBehaviour
{
    public Transform startMarker;
    public Transform endMarker;
    private float startTime;
    private float journeyLength;
    public float speed = 1.0F;
    int randDir = 1;

    // Start is called before the first frame update
    void Start()
    {
        startTime = Time.time;
        
    }

    // Update is called once per frame
    void Update()
    {
        switch(randDir)
        {
            case 1: 
            transform.Translate(-Vector2.up * speed * Time.deltaTime);
                break;
            case 2:
            transform.Translate(Vector2.up * speed * Time.deltaTime);
                break;
            case 3:
            transform.Translate(Vector2.right * speed * Time.deltaTime);
                break;
            case 4:
            transform.Translate(-Vector2.right * speed * Time.deltaTime);
                break;
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        // The upper bound is excluded for integers, so this yields 1 to 4, and it can pick the
        // same direction again.
        randDir = Random.Range(1, 5);
    }

    void OnTriggerEnter(Collider other)
    {
    
    } 
}
