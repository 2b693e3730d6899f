/*
 * destroy removes three objects found by name, and Add_force pushes the g1 and box_force
 * rigidbodies apart, one right and up, the other left.
 */
using UnityEngine;

public class box_exp : MonoBehaviour {

	private void destroy()
	{
		Destroy(GameObject.Find("blu"));
		Destroy(GameObject.Find("Bomba_senza_fili"));
		Destroy(GameObject.Find("blocco_bomba"));
		
	}
	
	private void Add_force()
	{
		
	
		GameObject.Find("g1").GetComponent<Rigidbody2D>().AddForce(new Vector2(1500 , 400));
		GameObject.Find("box_force").GetComponent<Rigidbody2D>().AddForce(new Vector2(-1500 , 10));
		print("WHY");
		
	}
	
	
}
