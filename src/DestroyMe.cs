/*
 * Destroys its own game object once summed frame times reach DestroyInSec seconds.
 */
using UnityEngine;

public class DestroyMe : MonoBehaviour  {
    
    public float DestroyInSec;
    private float time_started;

    void Update()
    {
        //to attain what real time
        time_started += Time.deltaTime;
        if (time_started >= DestroyInSec)
        {
            Destroy(gameObject);
        }
    }
}
