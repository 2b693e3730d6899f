/*
 * On any 2D collision, sends enter_key to the object named in name_string, such as the holder of
 * on_door_key.
 */
using UnityEngine;

public class send_collider_parent : MonoBehaviour {
	
	private GameObject parent;
	public string name_string;
	
	// Use this for initialization
	void Start () {
	
		parent = GameObject.Find(name_string);
		
	}
	
	void OnCollisionEnter2D(Collision2D coll) 
	{
		
		parent.SendMessage("enter_key");
	
	}
}
