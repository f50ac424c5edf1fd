// Stand-in for the Unity engine (Unity can't run here): the components that the game's scripts
// use, holding their state and nothing more. Sounds are not heard, textures not drawn, nothing
// moves the rigidbodies, and the animations only name the clip playing.
using System.Collections.Generic;

namespace UnityEngine {

	public class AudioSource : Behaviour {
		public float volume = 1;
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool useGravity = true;
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class CharacterController : Collider {
	}

	public enum WrapMode { Default, ClampForever }

	public class AnimationState {
		public int layer;
		public float speed = 1;
		public WrapMode wrapMode;
	}

	public class Animation : Behaviour {
		private Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public string playing;

		/// <summary>The named state, or null when the model has no such clip.</summary>
		public AnimationState this[string name] { get { return states.GetValueOrDefault(name); } }

		public void AddClip (string name) { states[name] = new AnimationState(); }
		public void Play (string name) { playing = name; }
		public void CrossFade (string name) { playing = name; }
	}

	/// <summary>A texture on the screen: pixelInset is its rectangle in screen pixels.</summary>
	public class GUITexture : Behaviour {
		public Color color = new Color(1, 1, 1, 1);
		public Rect pixelInset;

		public bool HitTest (Vector2 screenPosition) { return pixelInset.Contains(screenPosition); }
	}
}
