using UnityEngine;

public class evt_anim : MonoBehaviour {

	private bool done;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
	
		if(other.gameObject.tag == "g1")
		{	
		
			// Runs every physics step while g1 stays inside, so Play is called repeatedly.
			animation.Play();
			
		}
		
	}
}
