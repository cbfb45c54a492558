// A plain stand-in for Unity's engine: the host's part, which Unity itself does. The example and
// the tests build a scene with new GameObject and AddComponent, then run it with Engine.Step.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int frame;
			public float wake;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		static HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static HashSet<Renderer> seen = new HashSet<Renderer>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<Object, float> doomed = new Dictionary<Object, float>();
		static List<Routine> routines = new List<Routine>();
		static int frame;

		/// <summary>
		/// Runs one frame of deltaTime seconds in Unity's order: Awake and Start of new scripts,
		/// FixedUpdate, triggers, Update, coroutines, LateUpdate, visibility, destroys.
		/// </summary>
		public static void Step (float deltaTime) {
			frame++;
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			List<MonoBehaviour> scripts = Live().OfType<MonoBehaviour>().ToList();
			scripts.ForEach(Wake);
			scripts.ForEach(Begin);
			Call("FixedUpdate");
			Triggers();
			Call("Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && Time.time >= r.wake) {
					routines.Remove(r);
					if (r.owner) Resume(r);
				}
			Call("LateUpdate");
			Render();
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (Time.time >= d.Value) {
					doomed.Remove(d.Key);
					Kill(d.Key);
				}
		}

		/// <summary>Clears the scene, Input, PlayerPrefs and time, as between two tests.</summary>
		public static void Clear () {
			objects.Clear();
			awoken.Clear();
			started.Clear();
			seen.Clear();
			touching.Clear();
			doomed.Clear();
			routines.Clear();
			frame = 0;
			Time.time = Time.deltaTime = 0;
			Input.touches = new Touch[0];
			Input.axes.Clear();
			PlayerPrefs.prefs.Clear();
			Application.openedURL = Application.loadedLevelName = null;
		}

		/// <summary>The components of the scene's active objects.</summary>
		internal static List<Component> Live () {
			return objects.Where(o => o.active).SelectMany(o => o.components).ToList();
		}

		internal static void Wake (MonoBehaviour script) {
			if (script && script.gameObject.active && awoken.Add(script)) Send(script, "Awake", null);
		}

		static void Begin (MonoBehaviour script) {
			if (script && script.enabled && awoken.Contains(script) && started.Add(script)) Send(script, "Start", null);
		}

		static void Call (string message) {
			foreach (MonoBehaviour script in Live().OfType<MonoBehaviour>().ToList()) {
				Wake(script);
				Begin(script);
				if (script && script.enabled && script.gameObject.active) Send(script, message, null);
			}
		}

		/// <summary>Calls the script's method of that name, public or not, with arg if it takes one.</summary>
		static void Send (MonoBehaviour script, string message, object arg) {
			MethodInfo m = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) m.Invoke(script, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new[] { arg }, null);
		}

		static void Send (GameObject target, string message, object arg) {
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, arg);
		}

		internal static void Resume (MonoBehaviour owner, IEnumerator routine) {
			Resume(new Routine { owner = owner, routine = routine });
		}

		static void Resume (Routine r) {
			if (!r.routine.MoveNext()) return;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.frame = frame;
			r.wake = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		/// <summary>Sends OnTriggerEnter to both objects of each pair, one a trigger, that starts to overlap.</summary>
		static void Triggers () {
			List<Collider> colliders = Live().OfType<Collider>().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject
						&& Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius
						&& now.Add((a, b)) && !touching.Contains((a, b))) {
						Send(a.gameObject, "OnTriggerEnter", b);
						Send(b.gameObject, "OnTriggerEnter", a);
					}
				}
			touching = now;
		}

		/// <summary>Sends OnBecameVisible once, the first frame a renderer lies in an enabled camera's view.</summary>
		static void Render () {
			List<Component> live = Live();
			foreach (Renderer r in live.OfType<Renderer>())
				if (!seen.Contains(r) && live.OfType<Camera>().Any(c => c.enabled && c.Sees(r.transform.position)) && seen.Add(r))
					Send(r.gameObject, "OnBecameVisible", null);
		}

		internal static void Doom (Object obj, float t) {
			float due;
			if (obj != null && !(doomed.TryGetValue(obj, out due) && due <= Time.time + t)) doomed[obj] = Time.time + t;
		}

		static void Kill (Object obj) {
			GameObject gameObject = obj as GameObject;
			Component component = obj as Component;
			if (gameObject != null) {
				objects.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
			if (component != null) component.gameObject.components.Remove(component);
			obj.destroyed = true;
		}
	}
}
