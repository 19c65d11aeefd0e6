// Stand-in for Unity's renderers, animator and sound: they hold state only.
namespace UnityEngine
{
	public class Sprite : Object { }

	public class Renderer : Behaviour
	{
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool flipX;
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public float characterSize = 1;
		public int fontSize;
	}

	public class Animator : Behaviour
	{
		/// <summary>
		/// These ignore their arguments here, while Unity's Animator sets the named parameter.
		/// </summary>
		public void SetBool(string name, bool value) { }
		public void SetFloat(string name, float value) { }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}
}
