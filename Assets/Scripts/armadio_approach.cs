/*
 * Swaps this object's sprite and shows or hides the scene objects obj_1 and obj_2 as an object
 * tagged g1 enters or leaves its 2D trigger, starting with both hidden.
 */
using UnityEngine;

public class armadio_approach : MonoBehaviour {

	public Sprite img_1;
	public Sprite img_2;
	private GameObject obj_1;
	private GameObject obj_2;
	
	// Use this for initialization
	void Start () {
			// References are stored before hiding, because GameObject.Find returns only active
			// objects and could not locate them later.
			obj_1 = GameObject.Find("obj_1");
			obj_2 = GameObject.Find("obj_2");
			
			obj_1.active = false;
			obj_2.active = false;
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(other.gameObject.tag == "g1")
		{	
			
			print("lol");
			// img_1 is shown while g1 is inside, and img_2 replaces it on exit.
			gameObject.GetComponent<SpriteRenderer>().sprite = img_1;
			
			obj_1.active = true;
			obj_2.active = true;
			
			
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		
		if(other.gameObject.tag == "g1")
		{	
			
			print("dick");
			gameObject.GetComponent<SpriteRenderer>().sprite = img_2;
			
			obj_1.active = false;
			obj_2.active = false;
			
			
			
			
		}
	}
	
}
