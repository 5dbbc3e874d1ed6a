using UnityEngine;

public class DrawGizmo : MonoBehaviour 
{	
	public float cubeSize=0.1f;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/// <summary>
	/// Editor-only marker: a cube of side cubeSize at this object.
	/// </summary>
	void OnDrawGizmos()
	{        
        Gizmos.DrawCube(transform.position, new Vector3(cubeSize, cubeSize, cubeSize));
 	}
}
