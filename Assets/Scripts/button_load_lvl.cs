/*
 * Clicking this object's collider loads the scene whose build index is set in lvl.
 */
using UnityEngine;

public class button_load_lvl : MonoBehaviour {

	public int lvl;
	
	private void OnMouseDown()
	{
	
		Application.LoadLevel(lvl);
	
	}
}
