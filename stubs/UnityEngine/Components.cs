// Stand-in for the Unity engine: the built-in components the game scripts use, and the UI.
namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Sprite sprite;
	}

	public class Animator : Behaviour
	{
		// The state last asked for with Play.
		public string state { get; private set; }

		public void Play(string stateName)
		{
			state = stateName;
		}
	}

	public class AudioSource : Behaviour
	{
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Color color = Color.white;
	}

	public class Slider : Behaviour
	{
		float min;
		float max = 1;
		float current;

		public float minValue
		{
			get { return min; }
			set { min = value; this.value = current; }
		}

		public float maxValue
		{
			get { return max; }
			set { max = value; this.value = current; }
		}

		// Always kept between minValue and maxValue.
		public float value
		{
			get { return current; }
			set { current = value < min ? min : value > max ? max : value; }
		}
	}
}
