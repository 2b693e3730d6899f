/*
 * At start, finds interruttore_evt, Chiave and dark by name and hides all three. activate_00 shows
 * interruttore_evt again when it is invoked by name.
 */
using UnityEngine;

public class camera_events : MonoBehaviour {
	
	private GameObject interruttore_evt;
	private GameObject chiave;
	private GameObject dark;
	
	// Use this for initialization
	void Start () {
		
		// The reference is kept before deactivating, since GameObject.Find cannot locate inactive
		// objects later.
		interruttore_evt = GameObject.Find("interruttore_evt");
		interruttore_evt.active = false;
		
		chiave = GameObject.Find("Chiave");
		dark = GameObject.Find("dark");
		
		chiave.active = false;
		dark.active = false;
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void activate_00()
	{
		
		interruttore_evt.active = true;
		
		
	}
}
