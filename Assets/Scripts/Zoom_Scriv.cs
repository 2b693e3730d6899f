/*
 * Zooms the main camera in to size 2 on a fixed point when a collider enters this trigger, and
 * back out to size 5 at (-20, -10) when one leaves. That wide view is the same one Numbers sets.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Zoom_Scriv : MonoBehaviour
{
	public GameObject Cam;
	public int stato;
	public Camera cam_comp;
	public int c;
	public bool done;
	
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
	/// <summary>
	/// coll is not checked, so any 2D collider triggers the zoom.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D coll)
	{
		Camera.main.orthographicSize = 2;
		float camX = -20.90999f;
		Vector3 camPosX = Camera.main.transform.position;
		camPosX.x = camX;
		Camera.main.transform.position = camPosX;
		float camY = -12.84373f;
		Vector3 camPosY = Camera.main.transform.position;
		camPosY.y = camY;
		Camera.main.transform.position = camPosY;
		Debug.Log("tt");
		// done always ends true after an entry.
		done = false;
		if (!done) {
			done = true;
		}
	}
	
	public void OnTriggerExit2D(Collider2D coll)
	{
		Camera.main.orthographicSize = 5;
		float camX = -20;
		Vector3 camPosX = Camera.main.transform.position;
		camPosX.x = camX;
		Camera.main.transform.position = camPosX;
		float camY = -10;
		Vector3 camPosY = Camera.main.transform.position;
		camPosY.y = camY;
		Camera.main.transform.position = camPosY;
		Camera.main.orthographicSize = 5;
		Debug.Log("tt");
	}
	
}
