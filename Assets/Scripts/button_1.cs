/*
 * Each mouse click on this object's collider flips the active state of the assigned dark and
 * chiave objects.
 */
using UnityEngine;

public class button_1 : MonoBehaviour {
	
	public GameObject chiave;
	public GameObject dark;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	private void OnMouseDown()
	{	
		dark.active = !dark.active;
		chiave.active = !chiave.active;
	}
	
	
}
