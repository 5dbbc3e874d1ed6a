// A stand-in for the Unity engine, written for this project: sound, particles, animators, texts,
// textures and sprites. Nothing is played or rendered; each records what it was asked.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Pause() { isPlaying = false; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	/// <summary>Keeps the parameters it is given; a missing one reads false or 0.</summary>
	public class Animator : Behaviour
	{
		Dictionary<string, int> values = new Dictionary<string, int>();

		public void SetBool(string name, bool value) { values[name] = value ? 1 : 0; }

		public bool GetBool(string name) { return GetInteger(name) != 0; }

		public void SetInteger(string name, int value) { values[name] = value; }

		public int GetInteger(string name)
		{
			int value;
			return values.TryGetValue(name, out value) ? value : 0;
		}

		internal override Component Copy()
		{
			Animator copy = (Animator)base.Copy();
			copy.values = new Dictionary<string, int>(values);
			return copy;
		}
	}

	public class Material
	{
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Sprite : Object
	{
		/// <summary>Host-side: a blank sprite of the given world size.</summary>
		public Sprite(float width, float height)
		{
			bounds = new Bounds { size = new Vector3(width, height, 0) };
		}

		public Bounds bounds { get; private set; }
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
}
