/*
 * Clicking zooms the camera in to size 2 on a fixed spot, tells the object named "0" to run
 * cambia, and disables this collider so it cannot be clicked again.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Sveglia : MonoBehaviour
{
	public GameObject piu;
	public GameObject meno;
	public GameObject xx;
	
	public bool done;

	public void Start()
	{
	}
	
	public void OnMouseDown()
	{
		Debug.Log("Wo!");
		if (!done) {
			done = true;
		}
		Camera.main.orthographicSize = 2;
		float camX = -21.87782f;
		Vector3 camPosX = Camera.main.transform.position;
		camPosX.x = camX;
		Camera.main.transform.position = camPosX;
		float camY = -11.08818f;
		Vector3 camPosY = Camera.main.transform.position;
		camPosY.y = camY;
		Camera.main.transform.position = camPosY;
		GameObject.Find("0").SendMessage("cambia");
		gameObject.collider.enabled = false;
	}
	
	public void Update()
	{
	}
	
	/// <summary>
	/// Clears done, which the click sets to true.
	/// </summary>
	public void done_set()
	{
		print("TELL ME WHYY");
		done = false;
	}
	
}
