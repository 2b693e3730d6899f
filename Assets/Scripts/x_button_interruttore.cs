/*
 * Clicking undoes the switch close-up. It re-enables interruttore_2's collider, which
 * interruttore_2 disables on Return, resets Camera to (10, 0, -10) at size 5, and hides
 * interruttore_evt.
 */
using UnityEngine;

public class x_button_interruttore : MonoBehaviour {
	
	private GameObject cam;
	private GameObject interruttore_2;
	private GameObject interruttore_evt;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	private void OnMouseDown()
	{	
		print("ok_x");
		cam = GameObject.Find("Camera");
		interruttore_2 = GameObject.Find("interruttore_2");
		interruttore_2.GetComponent<Collider> ().enabled = true;
		cam.transform.position = new Vector3 (10, 0, -10);
		cam.GetComponent<Camera>().orthographicSize = 5.0f;
		// interruttore_evt must be active at click time, as GameObject.Find returns only active
		// objects.
		interruttore_evt = GameObject.Find("interruttore_evt");
		interruttore_evt.active = false;
		
	}
}
