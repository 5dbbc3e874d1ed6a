/*
 * Stretches the bg sprite once at start so it fills the orthographic camera's view in both axes.
 */
using UnityEngine;

public class call_resize : MonoBehaviour {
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

    void fixSpritePosition()
	{
	}

	/// <summary>
	/// Resets scale to 1 so a skipped axis stays at 1, then sets each axis to view size divided by
	/// sprite size and the fit factor. OrthographicSize 5 on a 480x800 screen gives a 6 by 10 view,
	/// so a 2 by 4 sprite gets scale 3 by 2.5. A factor of 2 halves the result; 0 skips that axis.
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
