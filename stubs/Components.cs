// Stand-in for the Unity engine's components, not the engine: only what the game's scripts call.
using System;

namespace UnityEngine {

	// A plain box about the object's position.
	public class Collider : Component {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class CharacterController : Collider {
		public void Move (Vector3 motion) {
			transform.position += motion;
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		// Prints the sound's name.
		public void PlayOneShot (AudioClip clip, float volumeScale) {
			Console.WriteLine ("sound " + clip.name);
		}
	}

	public class Animation : Component {
		public string playing;

		public void Play (string animation) {
			playing = animation;
		}
	}

	public class Sprite : Object {
	}

	// The host sets main. It looks straight down on an 800 by 480 pixel screen, 20 pixels to a unit,
	// its position at the screen's centre: screen x runs along +x, screen y along +z.
	public class Camera : Component {
		public static Camera main;

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray { origin = transform.position + new Vector3 ((position.x - 400) / 20, 0, (position.y - 240) / 20) };
		}
	}

	// Always points straight down.
	public struct Ray {
		public Vector3 origin;
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		// Hits the ground plane, y = 0.
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { point = new Vector3 (ray.origin.x, 0, ray.origin.z) };
			return true;
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
