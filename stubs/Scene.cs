// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: a plain host that lets the game's
// scripts run without the engine. It holds only what the scripts call, plus the host calls in Host.
// No rendering, no physics simulation, no scene files: the host builds the objects and sends the messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// Takes the object and its children out of the scene.
		public static void Destroy(Object obj)
		{
			GameObject target = obj as GameObject;
			if (target != null) {
				// Only a GameObject is removed, and at once. A component passed here stays, unlike
				// Unity, which removes it, and Unity waits until after the frame's Update loop
				// before destroying anything.
				GameObject.scene.RemoveAll(o => o.transform.IsChildOf(target.transform));
			}
		}

		public static void Destroy(Object obj, float t)
		{
			Host.destroys.Add((Time.time + t, obj));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// The cast means only a GameObject can be copied here; Unity's Instantiate also copies
			// a component or other Object passed to it.
			GameObject source = (GameObject) original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				copy.components.Add(c.CopyTo(copy));
			}
			return copy;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject) target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			transform.gameObject = this;
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		internal IEnumerable<MonoBehaviour> scripts { get { return components.OfType<MonoBehaviour>(); } }

		public static GameObject Find(string name)
		{
			// Only the object's own flag is checked, so a child of an inactive parent is still
			// found, unlike Unity.
			return scene.Find(o => o.active && o.name == name);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.Find(o => o.active && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return scene.FindAll(o => o.active && o.tag == tag).ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T) components.Find(c => c is T);
		}

		public void SendMessage(string methodName)
		{
			SendMessage(methodName, null);
		}

		// Calls the method of that name, public or private, on each script of the object.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (MonoBehaviour script in scripts.ToList()) {
				received |= script.Call(methodName, value);
			}
			if (!received) {
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver! (" + name + ")");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Animation animation { get { return gameObject.animation; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal virtual Component CopyTo(GameObject owner)
		{
			Component copy = (Component) MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Repeat { script = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		// False when the script has no such method; what the method throws is logged and the game goes on.
		internal bool Call(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return false;
			}
			try {
				method.Invoke(this, method.GetParameters().Length == 1 ? new[] { value } : null);
			}
			catch (TargetInvocationException e) {
				Console.Error.WriteLine(GetType().Name + "." + methodName + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal override Component CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour) base.CopyTo(owner);
			copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// The position is held apart from the parent, so moving a parent leaves its children where
		/// they were in this stub, unlike Unity.
		/// </summary>
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		// Positions and angles are kept as the world's: the 2D scenes nest no turned parents.
		public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
		public Quaternion rotation { get { return new Quaternion { euler = eulerAngles }; } set { eulerAngles = value.euler; } }

		public Transform Find(string name)
		{
			GameObject child = GameObject.scene.Find(o => o.transform.parent == this && o.name == name);
			return child == null ? null : child.transform;
		}

		// Turns the direction by the z angle: the game is 2D.
		public Vector3 TransformDirection(Vector3 direction)
		{
			double a = eulerAngles.z * Math.PI / 180;
			return new Vector3((float) (direction.x * Math.Cos(a) - direction.y * Math.Sin(a)), (float) (direction.x * Math.Sin(a) + direction.y * Math.Cos(a)), direction.z);
		}

		public bool IsChildOf(Transform ancestor)
		{
			for (Transform t = this; t != null; t = t.parent) {
				if (t == ancestor) {
					return true;
				}
			}
			return false;
		}
	}

	public static class Application
	{
		public static void LoadLevel(int index)
		{
			GameObject.scene.RemoveAll(o => !o.kept);
			if (Host.buildLevel != null) {
				Host.buildLevel(index);
			}
			foreach (MonoBehaviour script in GameObject.scene.SelectMany(o => o.scripts).ToList()) {
				script.Call("OnLevelWasLoaded", index);
			}
		}
	}

	// The host's side, which Unity itself would play: frames, level building, a fresh scene.
	public static class Host
	{
		internal class Repeat { public MonoBehaviour script; public string method; public float next, rate; }
		internal static readonly List<Repeat> invokes = new List<Repeat>();
		internal static readonly List<(float time, Object obj)> destroys = new List<(float, Object)>();

		// Builds level n into the scene when a script loads it.
		public static Action<int> buildLevel;

		public static void Frame()
		{
			foreach (MonoBehaviour script in ActiveScripts().Where(s => !s.started)) {
				script.started = true;
				script.Call("Start", null);
			}
			foreach (MonoBehaviour script in ActiveScripts().Where(s => s.started)) {
				script.Call("Update", null);
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour script in ActiveScripts().Where(s => s.started)) {
				script.Call("OnGUI", null);
			}
			Time.time += Time.deltaTime;
			invokes.RemoveAll(r => !GameObject.scene.Contains(r.script.gameObject));
			foreach (Repeat r in invokes.ToList()) {
				for (; r.next <= Time.time; r.next += r.rate) {
					r.script.Call(r.method, null);
				}
			}
			foreach (var due in destroys.Where(d => d.time <= Time.time).ToList()) {
				destroys.Remove(due);
				Object.Destroy(due.obj);
			}
			Input.EndFrame();
		}

		public static void Clear()
		{
			GameObject.scene.Clear();
			invokes.Clear();
			destroys.Clear();
			buildLevel = null;
			Input.axes.Clear();
			Input.buttons.Clear();
			Input.EndFrame();
			Time.time = 0;
		}

		static List<MonoBehaviour> ActiveScripts()
		{
			return GameObject.scene.Where(o => o.active).SelectMany(o => o.scripts).ToList();
		}
	}
}
