/*
 * Loads the next scene in build order asynchronously and makes the target texture blink until
 * loading finishes. The alpha fades to 0 at speed per second, then the colour moves back to opaque
 * white at twice that rate, and the cycle repeats on every frame the coroutine yields.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu ("MenuPackage/Load Level With Blinking Texture")]
public class loadingLevelWithBlink : MonoBehaviour 
{
	Color c = Color.white;
	public float speed;
	bool firstTime;

	public GUITexture target;


	// Use this for initialization
	void Start () 
	{
		StartCoroutine(LoadGame());
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}


	IEnumerator LoadGame()
	{ 
		AsyncOperation async = Application.LoadLevelAsync(Application.loadedLevel + 1); 
		
		while (!async.isDone)
		{
			if(!firstTime && c.a!=0)
			{
				c.a = Mathf.MoveTowards(c.a,0.0f,Time.deltaTime * speed);
				target.color = c;
			}
			else if(!firstTime && c.a==0)
			{
				firstTime=true;
			}
			if(firstTime && c.a!=1)
			{
				c = Vector4.MoveTowards(c,new Vector4(1.0f,1.0f,1.0f,1.0f),Time.deltaTime * speed*2);
				target.color = c;
			}
			else
			{
				firstTime=false;
			}
			yield return 0;
		}
		
	}
}
