/*
 * Fills the camera view with the bg sprite at start, then loads the next scene in build order once
 * half a second of real time has passed.
 */
using UnityEngine;

public class call_resize1 : MonoBehaviour {
	// Use this for initialization
	public GameObject bg;
	public UnityEngine.Camera theCamera;

	private float OrthoWidth;
	void Start () {

        ResizeSpriteToScreen(bg, theCamera, 1, 1);
        OrthoWidth = theCamera.orthographicSize * theCamera.aspect;

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void FixedUpdate()
    {
        // Real time counts from application start, not from this scene's load, so a scene reached
        // after 0.5 s moves on at its first physics step.
        if (Time.realtimeSinceStartup > 0.5f)
        {
            Application.LoadLevel(Application.loadedLevel + 1);
        }
    }

    void fixSpritePosition()
	{
	}

	/// <summary>
	/// Scales each axis to view size divided by sprite size and fit factor: a 6 by 10 view and a 2
	/// by 4 sprite give 3 by 2.5. A factor of 0 leaves that axis at the reset scale of 1.
	/// </summary>
	void ResizeSpriteToScreen(GameObject theSprite, Camera theCamera, int fitToScreenWidth, int fitToScreenHeight)
	{
 
		SpriteRenderer sr = theSprite.GetComponent<SpriteRenderer>();
        theSprite.transform.localScale = new Vector3(1f, 1f, 1f);

		float width = sr.sprite.bounds.size.x;
		float height = sr.sprite.bounds.size.y;
		
		float worldScreenHeight = theCamera.orthographicSize * 2.0f;
		float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
		
		if (fitToScreenWidth != 0)
		{
            theSprite.transform.localScale = new Vector2(worldScreenWidth / width / fitToScreenWidth,theSprite.transform.localScale.y);
        }
        if (fitToScreenHeight != 0)
		{
            theSprite.transform.localScale = new Vector2(theSprite.transform.localScale.x, worldScreenHeight / height / fitToScreenHeight);
        }
	}
}
