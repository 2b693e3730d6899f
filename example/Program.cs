// The start: the host's part for one small scene of the game's own scripts, run frame by frame.
// g1 picks up the key, opens the inventory with I, and bumps the locked door, which opens.
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		GameObject g1 = BuildScene();
		Host.Frame();
		Debug.Log("-- g1 touches the key");
		GameObject.Find("Chiave").SendMessage("OnTriggerEnter2D", g1.GetComponent<Collider2D>());
		Input.keys.Add("i");
		Host.Frame();
		Debug.Log("-- the inventory draws " + GUI.drawn.Count + " textures");
		for (int i = 0; i < 20; ++i) {
			Host.Frame();
		}
		Debug.Log("-- g1 bumps the locked door");
		GameObject.Find("porta_collider").SendMessage("OnCollisionEnter2D", new Collision2D());
		Debug.Log("-- door_01 plays: " + GameObject.Find("door_01").animation.isPlaying);
	}

	// What the game's scene holds for these scripts: the inventory on "Camera", its list holder, g1, the key and the door.
	public static GameObject BuildScene()
	{
		GameObject cam = new GameObject("Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		inv inventory = cam.AddComponent<inv>();
		inventory.oggetti = new string[7];
		inventory.imInventary = new Texture();
		inventory.img_list = new[] { new Texture(), new Texture(), new Texture(), new Texture(), new Texture() };
		new GameObject("inv_c").AddComponent<inv_sec>();
		GameObject g1 = new GameObject("g1") { tag = "g1" };
		g1.AddComponent<Collider2D>();
		new GameObject("Chiave") { tag = "chiave" }.AddComponent<obj_pick>();
		GameObject door = new GameObject("porta");
		door.AddComponent<on_door_key>().req = "Chiave";
		foreach (string part in new[] { "door_00", "door_01" }) {
			GameObject leaf = new GameObject(part);
			leaf.transform.parent = door.transform;
			leaf.AddComponent<Animation>();
		}
		new GameObject("porta_collider").AddComponent<send_collider_parent>().name_string = "porta";
		return g1;
	}
}
