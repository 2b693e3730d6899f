/*
 * When g1 enters, loads scene 3 if this object is named INF or scene 4 if named PAR. Any other
 * name does nothing.
 */
using UnityEngine;

public class inf_par : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other)
	{
	
		if(other.gameObject.tag == "g1")
		{
		
			if(name == "INF")
			{
			
				Application.LoadLevel(3);
				
			}
			
			else if(name == "PAR")
			{
			
				Application.LoadLevel(4);
		
			}
			
		}
			
		
	}
}
