/*
 * Door: while g1 stands in the trigger and Return is pressed, g1 is moved to the x and y of rif
 * and keeps its own z.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Porta : MonoBehaviour
{
	public int id;
	public GameObject rif;
	public GameObject g1;
	
	public void Start()
	{
		g1 = GameObject.Find("g1");
	}
	
	public void Update()
	{
	}
	
	public void OnCollisionEnter2D(Collision2D coll)
	{
		Debug.Log("S");
	}
	
	public void OnTriggerStay2D(Collider2D coll)
	{
		if (coll.gameObject.name == "g1") {
			// GetKeyDown is true only in the frame the key went down.
			if (Input.GetKeyDown("return")) {
				GameObject wall = null;
				float targetX = rif.transform.position.x;
				Vector3 oldPosX = g1.transform.position;
				oldPosX.x = targetX;
				g1.transform.position = oldPosX;
				float targetY = rif.transform.position.y;
				Vector3 oldPosY = g1.transform.position;
				oldPosY.y = targetY;
				g1.transform.position = oldPosY;
				wall = GameObject.Find("boxmuro");
				// Only the door with id 1 also destroys the object named boxmuro.
				if (id == 1) {
					Destroy(wall);
					Debug.Log("Passato");
				}
			}
		}
	}
	
}
