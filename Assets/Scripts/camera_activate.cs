using UnityEngine;

public class camera_activate : MonoBehaviour {
	
	
	private GameObject cam;
	
	// Use this for initialization
	void Start () {
		
		// Found once; the camera must be active when Start runs.
		cam = GameObject.Find("Camera");
			
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(other.gameObject.tag == "g1")
		{	
			
			// Centres the camera on this trigger's x and y at depth -10.
			cam.transform.position = new Vector3 (0 + transform.position.x ,transform.position.y , -10);
			
			
		}
	}
}
