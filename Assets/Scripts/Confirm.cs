/*
 * Clicking this object asks the Display_enigma object to run Check on the typed answer.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Confirm : MonoBehaviour
{
	public GameObject g;
	
	public void Start()
	{
		g = GameObject.Find("Display_enigma");
	}
	
	public void OnMouseDown()
	{
		Debug.Log("Pppp");
		g.SendMessage("Check");
	}
	
	public void Update()
	{
	}
	
}
