/*
 * Shows the stars stored for the level being played, building the key from the PlayingNow number
 * instead of the picked level string.
 */
using UnityEngine;
using UnityEngine.UI;

public class LavelStatus_complete : MonoBehaviour {

    public GameObject StartLarg0;
    public GameObject StartLarg1;
    public GameObject StartLarg2;
    public GameObject StartLarg3;


    public GUIText lavelText;

    int CurrentLevel;
    string LevelPressed = "";

    // Use this for initialization
    void Start()
    {
        LevelPressed = PlayerPrefs.GetString("LevelPressed");
        StartLarg1.SetActive(false);
        StartLarg2.SetActive(false);
        StartLarg3.SetActive(false);
    }

    // Update is called once per frame
    void Update () 
    {

        // PlayingNow 7 builds the key Levle7_start.
        string star_key = "Levle" + PlayerPrefs.GetInt("PlayingNow") + "_start";
        int value = PlayerPrefs.GetInt(star_key);

        // With no default branch, a value outside 1 to 3, such as 0 when no result is stored,
        // leaves the objects as they were: hidden from Start unless an earlier frame lit them.
        switch (value)
        {
            case 1:
                StartLarg1.SetActive(true);
                StartLarg2.SetActive(false);
                StartLarg3.SetActive(false);
                break;

            case 2:
                StartLarg1.SetActive(true);
                StartLarg2.SetActive(true);
                StartLarg3.SetActive(false);
                break;

            case 3:
                StartLarg1.SetActive(true);
                StartLarg2.SetActive(true);
                StartLarg3.SetActive(true);
                break;
        }
    }

}
