// Stand-in for the Unity engine (namespace UnityEngine), not Unity itself: the components, input, GUI and
// maths that the scripts call, done plainly. What the host sets for a frame is marked so.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;

		// The Camera of the active object tagged "MainCamera".
		public static Camera main
		{
			get {
				GameObject o = GameObject.FindWithTag("MainCamera");
				return o == null ? null : o.GetComponent<Camera>();
			}
		}
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;

		// Mass 1: the force over the frame's time.
		public void AddForce(Vector2 force)
		{
			// Velocity changes at once, by force times the fixed deltaTime, so a force of 100 adds
			// 2; in Unity, AddForce divides by the body's mass and acts during the next physics
			// step.
			velocity.x += force.x * Time.deltaTime;
			velocity.y += force.y * Time.deltaTime;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collider2D : Component
	{
	}

	public class Collision2D
	{
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// The first active Collider2D whose box (its object's position ± half its scale) the ray meets within distance.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			float length = (float) Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
			float nearest = float.MaxValue;
			foreach (GameObject o in GameObject.scene) {
				Collider2D box = o.GetComponent<Collider2D>();
				float enter = 0, exit = distance;
				if (o.active && box != null
						&& Slab(origin.x, direction.x / length, o.transform.position.x, o.transform.localScale.x, ref enter, ref exit)
						&& Slab(origin.y, direction.y / length, o.transform.position.y, o.transform.localScale.y, ref enter, ref exit)
						&& enter < nearest) {
					nearest = enter;
					hit.collider = box;
				}
			}
			return hit;
		}

		// Narrows [enter, exit], the stretch of the ray inside the box, to this axis; false when nothing is left.
		static bool Slab(float from, float step, float centre, float scale, ref float enter, ref float exit)
		{
			float half = Math.Abs(scale) / 2;
			if (step == 0) {
				return Math.Abs(from - centre) <= half;
			}
			float t1 = (centre - half - from) / step, t2 = (centre + half - from) / step;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}
	}

	public class Animator : Component
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool) v; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float) v : 0; }
	}

	public class Animation : Component
	{
		public bool isPlaying;

		public void Play()
		{
			// isPlaying stays true from here on, unlike Unity, where it turns false when the clip
			// ends.
			isPlaying = true;
		}
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public enum KeyCode { Return }

	// Set by the host for a frame; keys, the click and the typed text are cleared after it, axes and buttons stay held.
	public static class Input
	{
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static bool mouseButton0;
		public static Vector3 mousePosition;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttons = new HashSet<string>();
		public static string inputString = "";
		static HashSet<string> heldBefore = new HashSet<string>();

		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString().ToLowerInvariant()); }
		/// <summary>
		/// Any button but 0 always gives false here, unlike Unity, which also reports the right and
		/// middle buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButton0; }
		public static float GetAxisRaw(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return GetButton(buttonName) && !heldBefore.Contains(buttonName); }

		internal static void EndFrame()
		{
			heldBefore = new HashSet<string>(buttons);
			keys.Clear();
			mouseButton0 = false;
			inputString = "";
		}
	}

	public static class GUI
	{
		// What the frame's OnGUI drew, for the host to read.
		public static readonly List<(Rect position, Texture image)> drawn = new List<(Rect, Texture)>();

		public static string TextArea(Rect position, string text, int maxLength)
		{
			string typed = (text ?? "") + Input.inputString;
			return typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, image));
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed size, unlike Unity, where these give the window's size in pixels.
		/// </summary>
		public static int width = 800, height = 600;
	}

	public static class Time
	{
		public static float time;
		/// <summary>
		/// A fixed step of 0.02 every frame, unlike Unity, where deltaTime is the measured length
		/// of the last frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 operator -(Vector2 v) { return new Vector2(-v.x, -v.y); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return "(" + x.ToString("F1") + ", " + y.ToString("F1") + ", " + z.ToString("F1") + ")"; }
	}

	// A turn, kept as its Euler angles.
	public struct Quaternion
	{
		internal Vector3 euler;
	}
}
