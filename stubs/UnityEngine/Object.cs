// A plain stand-in for Unity's engine (its 4.x API), not the engine itself: objects, components,
// scripts and transforms, with only the members that the game's scripts and the host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		/// <summary>
		/// Clones a GameObject with copies of its components; their references to the original's
		/// own GameObject and components point at the clone's. The clone's scripts wake at once.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject to = new GameObject(from.name + "(Clone)");
			Dictionary<Object, Object> map = new Dictionary<Object, Object> { { from, to } };
			to.components.Clear();
			foreach (Component c in from.components) {
				Component copy = c.Copy();
				map[c] = copy;
				to.components.Add(copy);
			}
			foreach (Component copy in to.components)
				for (Type t = copy.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						Object v = f.GetValue(copy) as Object;
						if (v != null && map.ContainsKey(v)) f.SetValue(copy, map[v]);
					}
			to.transform = (Transform)map[from.transform];
			to.transform.position = position;
			to.transform.rotation = rotation;
			to.active = from.active;
			foreach (Component copy in to.components)
				if (copy is MonoBehaviour) Engine.Wake((MonoBehaviour)copy);
			return to;
		}

		/// <summary>Destroys obj at the end of the frame, or once t seconds have passed.</summary>
		public static void Destroy (Object obj, float t = 0f) {
			Engine.Doom(obj, t);
		}

		public static Object[] FindObjectsOfType (Type type) {
			Component[] found = Engine.Live().FindAll(type.IsInstanceOfType).ToArray();
			Array array = Array.CreateInstance(type, found.Length);
			Array.Copy(found, array, found.Length);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component>();
		/// <summary>An inactive object gets no messages, is not found and is not hit.</summary>
		public bool active = true;
		public Transform transform { get; internal set; }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		Component AddComponent (Type type) {
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null) AddComponent(required.type);
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public Component GetComponent (Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public Renderer renderer { get { return (Renderer)GetComponent(typeof(Renderer)); } }

		public static GameObject Find (string name) {
			return Engine.objects.Find(o => o.active && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent (Type type) {
			return gameObject.GetComponent(type);
		}

		public Renderer renderer { get { return gameObject.renderer; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public Camera camera { get { return (Camera)GetComponent(typeof(Camera)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }
		public Rigidbody rigidbody { get { return (Rigidbody)GetComponent(typeof(Rigidbody)); } }

		internal virtual Component Copy () {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		/// <summary>A disabled behaviour gets no Update, FixedUpdate or LateUpdate.</summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Debug.Log(message);
		}

		/// <summary>Runs routine to its first yield; null resumes next frame, WaitForSeconds after its time.</summary>
		public void StartCoroutine_Auto (IEnumerator routine) {
			Engine.Resume(this, routine);
		}
	}

	/// <summary>No parenting here: local position and angles are the world's.</summary>
	public class Transform : Component {
		public Vector3 position;
		Quaternion m_Rotation = Quaternion.identity;

		public Quaternion rotation { get { return m_Rotation; } set { m_Rotation = value.normalized; } }
		public Vector3 localPosition { get { return position; } set { position = value; } }
		public Vector3 localEulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value.x, value.y, value.z); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public Vector3 TransformDirection (Vector3 direction) {
			return rotation * direction;
		}

		public Vector3 TransformPoint (Vector3 position) {
			return this.position + rotation * position;
		}

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate (Vector3 translation) {
			position += rotation * translation;
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		public void LookAt (Vector3 worldPosition) {
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>AddComponent adds the required component too.</summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute {
		internal Type type;

		public RequireComponent (Type requiredComponent) {
			type = requiredComponent;
		}
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}
}
