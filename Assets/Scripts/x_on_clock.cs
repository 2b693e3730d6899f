using UnityEngine;

public class x_on_clock : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
	print("shitfuc2k");
		// Sveglia needs a done_set receiver.
		GameObject.Find("Sveglia").SendMessage("done_set");
		GameObject.Find("Camera").GetComponent<Camera>().orthographicSize = 5.0f;
		GameObject.Find("camera_2").transform.position = new Vector3(-22.07426f,-13.5264f,0.0f);
		// Once x is inactive, Find can no longer locate it.
		GameObject.Find("x").active = false;
		
		
		
	}
}
