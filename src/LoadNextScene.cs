/*
 * Loads the scene with the next build index on its first frame.
 */
using UnityEngine;

public class LoadNextScene : MonoBehaviour 
{
	void Start () 
	{
	}

	void Update () 
	{
        Application.LoadLevel(Application.loadedLevel+1);
    }

}
