/*
 * enter_key, sent by send_collider_parent on a collision, reads obj_list from inv_c's inv_sec. It
 * plays child door_01's animation if req is listed, otherwise door_00's.
 */
using UnityEngine;

public class on_door_key : MonoBehaviour {

	private GameObject inv_2;
	private string[] list;
	public string req;
	private bool found;
	
	// Use this for initialization
	void Start () {
	
		inv_2 = GameObject.Find("inv_c");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void enter_key()
	{
	
		print("collision");
	
		list = inv_2.GetComponent<inv_sec>().obj_list;
		found = false;
		
		// Every matching entry replays door_01. found only keeps door_00 from also playing.
		for(int i = 0; i < list.Length; ++i)
		{
		
			if(req == list[i])
			{
				
				print("found");
				transform.Find("door_01").animation.Play();
				found = true;
				
			}
			
		
		}
		
		if(!found)
		transform.Find("door_00").animation.Play();
		
	}
}
