/*
 * Gives each test an empty scene and builders for it. xUnit makes a new instance of the test class
 * for each test, so Host.Clear in the constructor runs first. Parallel runs are off because the
 * scene, input and time are shared statics.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene and plays the host: it builds the objects and sends Unity's messages.
public abstract class GameTest
{
	protected GameTest()
	{
		Host.Clear();
	}

	protected static GameObject Obj(string name, string tag = "Untagged", float x = 0, float y = 0)
	{
		GameObject o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, 0);
		return o;
	}

	protected static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		return Obj(name, tag).AddComponent<T>();
	}

	protected static GameObject G1()
	{
		GameObject g1 = Obj("g1", "g1");
		g1.AddComponent<Collider2D>();
		return g1;
	}

	protected static Camera MainCamera()
	{
		return Add<Camera>("Camera", "MainCamera");
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; ++i) {
			Host.Frame();
		}
	}

	protected static void Send(Component target, string message, GameObject other)
	{
		// The collider is taken from other, so an object without a Collider2D is passed as null.
		target.gameObject.SendMessage(message, other.GetComponent<Collider2D>());
	}

	protected static void Click(Component target)
	{
		target.gameObject.SendMessage("OnMouseDown");
	}
}
