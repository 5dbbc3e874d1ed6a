using UnityEngine;

/// <summary>
/// Logs this object's world position every frame.
/// </summary>
public class Ring_position : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        float pos_x = transform.position.x;
        float pos_y = transform.position.y;
        float pos_z = transform.position.z;

        Debug.Log("X = "+pos_x+"   y = "+pos_y+"  Z = "+pos_z);
	
        // ring number 1
        if(pos_x > -0.05f && pos_x < 0.05f && pos_y > 1.3f &&  pos_y < 3f)
        {

        }
    }
}
