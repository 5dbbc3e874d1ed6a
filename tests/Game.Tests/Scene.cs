using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static, as Unity's is: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scene objects as the editor would; each test starts from Host.Reset.</summary>
public abstract class Scene
{
	protected Scene()
	{
		NewScene();
	}

	/// <summary>Forgets everything and makes the main camera, looking at the origin from z = -10.</summary>
	protected static void NewScene()
	{
		Host.Reset();
		new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
	}

	/// <summary>An object with a 1x1 box collider at (x, y), as a tappable button.</summary>
	protected static GameObject Button(string name, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// Adds the script with its public object fields wired, as a scene would: each empty
	/// GameObject or component field gets a new object named after the field. Awake runs after.
	/// </summary>
	protected static T Add<T>(GameObject go) where T : MonoBehaviour, new()
	{
		return (T)Add(typeof(T), go);
	}

	protected static MonoBehaviour Add(Type type, GameObject go)
	{
		bool active = go.activeSelf;
		go.SetActive(false);
		MonoBehaviour script = (MonoBehaviour)AddComponent(type, go);
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(script) != null)
				continue;
			if (f.FieldType == typeof(GameObject))
				f.SetValue(script, new GameObject(f.Name));
			else if (f.FieldType.IsSubclassOf(typeof(Component)))
				f.SetValue(script, AddComponent(f.FieldType, new GameObject(f.Name)));
		}
		go.SetActive(active);
		return script;
	}

	static object AddComponent(Type type, GameObject go)
	{
		return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
	}

	/// <summary>A public field of a script, by name.</summary>
	protected static T Field<T>(object script, string name)
	{
		return (T)script.GetType().GetField(name).GetValue(script);
	}

	protected static GameObject Obj(string name)
	{
		return new GameObject(name);
	}

	/// <summary>Taps the object through the camera and runs the frames of the touch and its release.</summary>
	protected static void TapAndRun(GameObject target)
	{
		Host.Tap(target);
		Host.Frame();
		Host.Frame();
	}

	protected static void PressAndRun(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}
}
