/*
 * Shows the level picked in the level menu and its earned stars, rereading player preferences
 * every frame so the panel follows the latest choice.
 */
using UnityEngine;
using UnityEngine.UI;

public class LavelStatus : MonoBehaviour {

    public GameObject StartLarg0;
    public GameObject StartLarg1;
    public GameObject StartLarg2;
    public GameObject StartLarg3;

    public GameObject PlayButtonPressed;

    public GUIText lavelText;

    int CurrentLevel;
    string LevelPressed = "";

    // Use this for initialization
    void Start ()
    {
        LevelPressed = PlayerPrefs.GetString("LevelPressed");
        StartLarg1.SetActive(false);
        StartLarg2.SetActive(false);
        StartLarg3.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

        LevelPressed = PlayerPrefs.GetString("LevelPressed");
        lavelText.text = "Level " + LevelPressed;

        // The key keeps the spelling Levle: with LevelPressed "4" it reads Levle4_start, and a
        // missing key gives 0.
        string star_key = "Levle"+LevelPressed + "_start";
        int value = PlayerPrefs.GetInt(star_key);

        // Stars are cumulative: a value of 2 turns on StartLarg1 and StartLarg2 and hides
        // StartLarg3, while 0 or anything above 3 hides all three.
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

            default:
                StartLarg1.SetActive(false);
                StartLarg2.SetActive(false);
                StartLarg3.SetActive(false);
                break;
        }
    }

}
