// Stand-in for the Unity engine's objects (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): the engine can't be had here, so this plain version holds what the game's
// scripts and the player use. Transforms keep one position and one rotation, with no parenting.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		// The object leaves the loaded scene at once.
		public static void Destroy(Object obj) {
			Engine.objects.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		// The object that holds this one in the scene: it is active only while its holder is.
		public GameObject parent;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);
		public IEnumerable<Component> Components => components;

		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		// Calls the method on every script of this object that has it.
		public void SendMessage(string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour>().ToList()) {
				Engine.Call(script, methodName, value);
			}
		}

		// The first active object of the loaded scene with this name.
		public static GameObject Find(string name) {
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		Vector3 angles;

		// Angles are kept in [0, 360), as Unity reports them.
		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		public Vector3 localEulerAngles => angles;

		static float Wrap(float angle) {
			angle %= 360f;
			return angle < 0 ? (angle + 360f) % 360f : angle;
		}
	}

	public class Behaviour : Component {
	}

	// The game's scripts: the engine calls their Awake, Start, FixedUpdate, Update and contact
	// methods by name.
	public class MonoBehaviour : Behaviour {
	}
}
