/*
 * Controls a riddle panel: stato 0 is closed, 1 shows a text box for the answer, and 2 means
 * solved. apri and chiudi move the Display_enigma object into or out of view. Check, sent by the
 * confirm button, accepts "water" and moves the boxwe object away.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Display : MonoBehaviour
{
	public int stato;
	public float w;
	public float h;
	public string risp;
	
	public void Start()
	{
		w = Screen.width;
		h = Screen.height;
	}
	
	public void apri()
	{
		if (stato != 2) {
			stato = 1;
			float posX = 0;
			Vector3 oldPosX = GameObject.Find("Display_enigma").transform.position;
			oldPosX.x = posX;
			GameObject.Find("Display_enigma").transform.position = oldPosX;
			float posY = -26;
			Vector3 oldPosY = GameObject.Find("Display_enigma").transform.position;
			oldPosY.y = posY;
			GameObject.Find("Display_enigma").transform.position = oldPosY;
		}
	}
	
	public void chiudi()
	{
		// Once the riddle is solved, closing keeps stato at 2 so the panel cannot reopen.
		if (stato != 2) {
			stato = 0;
		}
		float posX = -10;
		Vector3 oldPosX = GameObject.Find("Display_enigma").transform.position;
		oldPosX.x = posX;
		GameObject.Find("Display_enigma").transform.position = oldPosX;
		float posY = -26;
		Vector3 oldPosY = GameObject.Find("Display_enigma").transform.position;
		oldPosY.y = posY;
		GameObject.Find("Display_enigma").transform.position = oldPosY;
	}
	
	public void Update()
	{
		if (stato == 1) {
		}
	}
	
	public void Check()
	{
		Debug.Log("yo!");
		if (risp == "water") {
			// Setting stato to 2 here is what stops apri from showing the panel again.
			stato = 2;
			int boxX = 200;
			Vector3 oldBoxPos = GameObject.Find("boxwe").transform.position;
			oldBoxPos.x = boxX;
			GameObject.Find("boxwe").transform.position = oldBoxPos;
		}
	}
	
	public void OnGUI()
	{
		if (stato == 1) {
			// Typed entry is capped at 200 characters.
			risp = GUI.TextArea(new Rect(w*0.14f, h*0.2f, w*0.35f, h*0.3f), risp, 200);
			if (risp == "water") {
			}
		}
		else if (stato == 2) {
			// While solved, the panel is pushed back to x=-10, y=-26 on every GUI call.
			float posX = -10;
			Vector3 oldPosX = GameObject.Find("Display_enigma").transform.position;
			oldPosX.x = posX;
			GameObject.Find("Display_enigma").transform.position = oldPosX;
			float posY = -26;
			Vector3 oldPosY = GameObject.Find("Display_enigma").transform.position;
			oldPosY.y = posY;
			GameObject.Find("Display_enigma").transform.position = oldPosY;
		}
	}
	
}
