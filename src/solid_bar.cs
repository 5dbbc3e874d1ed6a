/*
 * Records in PlayerPrefs which of five objects named ring1 to ring5 currently overlap this
 * trigger. Entering sets the matching Ring key to 1 and leaving sets it back to 0, saving after
 * each change so other code can read the flags.
 */
using UnityEngine;

public class solid_bar : MonoBehaviour

{

    // Start is called before the first frame update

    void Start()

    {
        
    }



    // Update is called once per frame

    void Update()

    {
        
    }



    void OnTriggerEnter(Collider other) {

        // Names must match exactly, so any other object changes no key.
        if (other.gameObject.name == "ring1") {
            PlayerPrefs.SetInt("Ring1",1);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring2") {
            PlayerPrefs.SetInt("Ring2",1);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring3") {
            PlayerPrefs.SetInt("Ring3",1);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring4") {
            PlayerPrefs.SetInt("Ring4",1);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring5") {
            PlayerPrefs.SetInt("Ring5",1);
            PlayerPrefs.Save();
        }

    }



    /// <summary>
    /// Mirrors OnTriggerEnter, so a key stays 1 only while that ring is inside; if two objects
    /// share a name, the first to leave clears it.
    /// </summary>
    void OnTriggerExit(Collider other) {

        if (other.gameObject.name == "ring1") {
            PlayerPrefs.SetInt("Ring1",0);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring2") {
            PlayerPrefs.SetInt("Ring2",0);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring3") {
            PlayerPrefs.SetInt("Ring3",0);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring4") {
            PlayerPrefs.SetInt("Ring4",0);
            PlayerPrefs.Save();
        }

        if (other.gameObject.name == "ring5") {
            PlayerPrefs.SetInt("Ring5",0);
            PlayerPrefs.Save();
        }
    }

}
