/*
 * Restarts the default Animation clip whenever it stops, so it replays endlessly.
 */
using UnityEngine;

public class loop_anim : MonoBehaviour {

	
	void Update()
	{
		if(!animation.isPlaying)
		{	
			
			animation.Play();	
			
		}
	
	}
	
}
