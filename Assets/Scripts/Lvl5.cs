/*
 * Trigger zone that reacts only to the object named g1: with id 1 it deactivates itself on entry,
 * and with id 2 it opens the riddle panel on entry and closes it on exit.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Lvl5 : MonoBehaviour
{
	public int id;
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
	public void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.name == "g1") {
			if (id == 1) {
				gameObject.active = false;
			}
			if (id == 2) {
				GameObject.Find("Display_enigma").SendMessage("apri");
			}
		}
	}
	
	public void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.name == "g1") {
			if (id == 2) {
				GameObject.Find("Display_enigma").SendMessage("chiudi");
			}
		}
	}
	
}
