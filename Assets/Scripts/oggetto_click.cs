/*
 * Click counterpart of obj_pick: reports this object's name to Camera through addOb, then destroys
 * one object carrying this object's tag.
 */
using UnityEngine;

public class oggetto_click : MonoBehaviour {

	private GameObject cam;
	
	
	// Use this for initialization
	void Start () {
	
		cam = GameObject.Find("Camera");
	
	}
	
	
	
	void OnMouseDown()
	{
	
		print("ok");
		cam.SendMessage("addOb", gameObject.name);
		Destroy(GameObject.FindWithTag(gameObject.tag));
		
	}
}
