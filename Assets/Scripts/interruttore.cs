/*
 * While an object tagged g1 stays in this trigger, sets the on flag of interruttore_2's component,
 * and clears it on exit. interruttore_2 needs that flag before it reacts to Return.
 */
using UnityEngine;

public class interruttore : MonoBehaviour {

	
	private bool can_press;
	private bool can_click;
	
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
		
			// This runs every physics step while the trigger is occupied, so the flag stays true
			// until exit.
			GameObject.Find("interruttore_2").GetComponent<interruttore_2>().on = true;
			
		}
		
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
	
		if(other.gameObject.tag == "g1")
		{	
		
			GameObject.Find("interruttore_2").GetComponent<interruttore_2>().on = false;
		
		}
		
	}
	
}
