/*
 * Button that, when clicked, sends Piu (id 1) or Meno (id 2) to the object named "0".
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PiuMeno : MonoBehaviour
{
	public int id;
	public void Start()
	{
	}
	
	public void OnMouseDown()
	{
		if (id == 1) {
			Debug.Log("ghg");
			GameObject.Find("0").SendMessage("Piu");
		}
		if (id == 2) {
			GameObject.Find("0").SendMessage("Meno");
		}
	}
	
	public void Update()
	{
	}
	
}
