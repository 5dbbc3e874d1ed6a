using UnityEngine;

public class ScriptForLevels : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}	

	/// <summary>
	/// Each theme method only logs its own name to the console.
	/// </summary>
	void Theme1()
	{
		print("Theme1 method invoked");
	}

	void Theme2()
	{
		print("Theme2 method invoked");
	}

	void Theme3()
	{
		print("Theme3 method invoked");
	}
}
