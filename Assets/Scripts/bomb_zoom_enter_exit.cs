/*
 * Zooms the object named Camera onto a fixed spot while an object tagged g1 is inside this
 * trigger, and restores a wider fixed view when it leaves.
 */
using UnityEngine;

public class bomb_zoom_enter_exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(other.gameObject.tag == "g1")
		{
			
			// fili_script accepts clicks only while orthographicSize is below 5, so this 1.5 zoom
			// enables them.
			GameObject.Find("Camera").GetComponent<Camera>().orthographicSize = 1.5f;
			GameObject.Find("Camera").GetComponent<Camera>().transform.position = new Vector3(10.11f,11.99f,-10f);
		}
		
	}
	
	
	void OnTriggerExit2D(Collider2D other)
	{
		
		if(other.gameObject.tag == "g1")
		{
			
			GameObject.Find("Camera").GetComponent<Camera>().orthographicSize = 5.0f;
			GameObject.Find("Camera").GetComponent<Camera>().transform.position = new Vector3(13.703f,10.01f,-10f);
		
		}
		
	}
}
