/*
 * On any trigger entry, sends addOb with this object's name to Camera, destroys an object with
 * this object's tag, and for Jetpack sets jetpack on g1's player_controller.
 */
using UnityEngine;

public class obj_pick : MonoBehaviour {

	private GameObject cam;
	
	// Use this for initialization
	void Start () {
	
		cam = GameObject.Find("Camera");
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	void OnTriggerEnter2D(Collider2D other)
	{
	
		print(gameObject.name);
		print(cam.name);
		cam.SendMessage("addOb", gameObject.name);
		// FindWithTag returns one object with the tag, which need not be this one if several share
		// it.
		Destroy(GameObject.FindWithTag(gameObject.tag));
		if(gameObject.name == "Jetpack")
		{
		
			GameObject.Find("g1").GetComponent<player_controller>().jetpack = true;
		
		}
		
	}
}
