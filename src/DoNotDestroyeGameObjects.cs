/*
 * Keeps its own game object and up to five assigned objects alive across scene loads, marking them
 * in Start.
 */
using UnityEngine;

public class DoNotDestroyeGameObjects : MonoBehaviour 
{

    public GameObject gameObject1;
    public GameObject gameObject2;
    public GameObject gameObject3;
    public GameObject gameObject4;
    public GameObject gameObject5;

        void Start()
        {
            DontDestroyOnLoad(gameObject);
            // Each slot is optional and an unassigned slot is skipped, so anywhere from zero to
            // five objects can be set.
            if (gameObject1 != null)
            {
                DontDestroyOnLoad(gameObject1);
            }
            if (gameObject2 != null)
            {
                DontDestroyOnLoad(gameObject2);
            }
            if (gameObject3 != null)
            {
                DontDestroyOnLoad(gameObject3);
            }
            if (gameObject4 != null)
            {
                DontDestroyOnLoad(gameObject4);
            }
            if (gameObject5 != null)
            {
                DontDestroyOnLoad(gameObject5);
            }


    }
}
