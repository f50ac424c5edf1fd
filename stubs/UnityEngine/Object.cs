// Stand-in for the Unity engine (Unity can't run here): the scene's objects and their components,
// with only the members that the game's scripts and the example host call. No physics, no
// rendering, no networking.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj) {
			if (obj == null) return;
			obj.destroyed = true;
			if (obj is GameObject gameObject) Engine.objects.Remove(gameObject);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		/// <summary>A new object joins the scene, with its transform.</summary>
		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public void SetActive (bool value) { activeSelf = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent (System.Type type) { return components.Find(type.IsInstanceOfType); }
		public Component GetComponent (string type) { return components.Find(c => c.GetType().Name == type); }
		public T GetComponent<T> () where T : Component { return (T)GetComponent(typeof(T)); }
		public T[] GetComponents<T> () where T : Component { return components.OfType<T>().ToArray(); }

		/// <summary>Calls the method on each script of this object; one that returns IEnumerator runs as a coroutine.</summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components.ToArray())
				if (component is MonoBehaviour script) script.Receive(methodName, value);
		}

		public static GameObject Find (string name) { return Engine.objects.Find(o => o.activeSelf && o.name == name); }
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find(o => o.activeSelf && o.tag == tag); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }

		public Component GetComponent (System.Type type) { return gameObject.GetComponent(type); }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		/// <summary>Runs the routine to its first yield now, and on from there in the frame steps.</summary>
		public void StartCoroutine (IEnumerator routine) { Engine.Run(this, routine); }

		internal void Receive (string methodName, object value) {
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method == null) return;
			object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
			if (method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, arguments, null) is IEnumerator routine) StartCoroutine(routine);
		}
	}
}
