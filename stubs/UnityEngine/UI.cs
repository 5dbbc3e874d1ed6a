// A stand-in for the Unity engine, written for this project: an empty type, only so that
// `using UnityEngine.UI;` compiles. The scripts use nothing of Unity's UI package.
namespace UnityEngine.UI
{
	public class Text
	{
	}
}
