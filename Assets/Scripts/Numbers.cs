/*
 * Shows one of 24 sprites from num, picked by index n, which starts at 13 and is stepped up by Piu
 * or down by Meno with wrap-around. Once n passes 16, the camera returns to its wide view and box4
 * is switched off.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Numbers : MonoBehaviour
{
	public Sprite[] num;
	public int n;
	public bool cambia1;
	public GameObject Freccia;
	
	public Numbers()
	{
		// A value saved in the Inspector replaces this default.
		n = 13;
	}
	
	public void Start()
	{
		GetComponent<SpriteRenderer>().sprite = num[n];
	}
	
	public void cambia()
	{
		cambia1 = true;
	}
	
	public void Piu()
	{
		Debug.Log("We");
		n = n + 1;
		// Wraps 24 back to 0; e.g. from 16, Piu gives 17, which is past 16, so the camera and the
		// Freccia1 arrow are reset.
		if (n > 23) {
			n = 0;
		}
		if (n > 16) {
			Camera.main.orthographicSize = 5;
			float camX = -20;
			Vector3 camPosX = Camera.main.transform.position;
			camPosX.x = camX;
			Camera.main.transform.position = camPosX;
			float camY = -10;
			Vector3 camPosY = Camera.main.transform.position;
			camPosY.y = camY;
			Camera.main.transform.position = camPosY;
			Freccia = GameObject.Find("Freccia1");
			float arrowX = -16.1f;
			Vector3 arrowPosX = Freccia.transform.position;
			arrowPosX.x = arrowX;
			Freccia.transform.position = arrowPosX;
			float arrowY = -13.713701f;
			Vector3 arrowPosY = Freccia.transform.position;
			arrowPosY.y = arrowY;
			Freccia.transform.position = arrowPosY;
			float arrowZ = 0;
			Vector3 arrowAngles = Freccia.transform.eulerAngles;
			arrowAngles.z = arrowZ;
			Freccia.transform.eulerAngles = arrowAngles;
		}
		GetComponent<SpriteRenderer>().sprite = num[n];
	}
	
	public void Meno()
	{
		n = n - 1;
		if (n < 0) {
			n = 23;
			Camera.main.orthographicSize = 5;
			float camX = -20;
			Vector3 camPosX = Camera.main.transform.position;
			camPosX.x = camX;
			Camera.main.transform.position = camPosX;
			float camY = -10;
			Vector3 camPosY = Camera.main.transform.position;
			camPosY.y = camY;
			Camera.main.transform.position = camPosY;
		}
		GetComponent<SpriteRenderer>().sprite = num[n];
	}
	
	public void Update()
	{
		if (cambia1) {
		}
		if (n > 16) {
			GameObject box4 = GameObject.Find("box4");
			// GameObject.Find only returns active objects, so after the first deactivation it
			// finds nothing.
			if (box4 != null) {
				box4.active = false;
			}
		}
	}
	
}
