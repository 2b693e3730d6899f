/*
 * Clicking the object logs a message and sets stato to 1, which OnGUI checks.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Fogli1 : MonoBehaviour
{
	public int stato;
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
	public void OnMouseDown()
	{
		Debug.Log("Wo!");
		stato = 1;
	}
	
	public void OnGUI()
	{
		if (stato == 1) {
		}
	}
	
}
