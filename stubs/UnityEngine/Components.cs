// Stand-in for the Unity engine's built-in components that the game uses (Camera, AudioSource,
// SpriteRenderer, Sprite, WheelJoint2D, JointMotor2D, Collider2D, Collision2D). There is no sound
// device and no renderer: they hold the state that a speaker or a screen would show. The physics
// is the one step in Engine.Frame; contacts are sent by the player.
using System.Linq;

namespace UnityEngine {
	public class Camera : Behaviour {
		public float orthographicSize;

		// The loaded scene's first camera.
		public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public class AudioSource : Behaviour {
		public float volume = 1;
		public float pitch = 1;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	// A blank placeholder picture, known by its name.
	public class Sprite : Object {
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public struct JointMotor2D {
		public float motorSpeed;
	}

	public class WheelJoint2D : Behaviour {
		public JointMotor2D motor;
	}

	public class Collider2D : Behaviour {
		public bool isTrigger;
	}

	public class Collision2D {
		public readonly GameObject gameObject;

		public Collision2D(GameObject other) {
			gameObject = other;
		}
	}
}
