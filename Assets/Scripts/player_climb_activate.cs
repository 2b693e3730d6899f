using UnityEngine;

public class player_climb_activate : MonoBehaviour {

	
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
		
			// While g1 stays inside, scala is set on every step.
			GameObject.Find("g1").GetComponent<player_controller>().scala = true;
			
		}
		
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
	
		if(other.gameObject.tag == "g1")
		{	
		
			// Exit clears scala until another trigger's Stay sets it again.
			GameObject.Find("g1").GetComponent<player_controller>().scala = false;
		
		}
		
	}
	
}
