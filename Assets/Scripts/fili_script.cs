/*
 * Click handler that acts only while the camera is zoomed below size 5 and forbici_evt sits at
 * exactly x 31. On blu it plays box_expand's animation; otherwise it destroys an object with this
 * object's name.
 */
using UnityEngine;

public class fili_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown()
	{
	
		if(GameObject.Find("Camera").GetComponent<Camera>().orthographicSize < 5.0f)
		{
		
			if(GameObject.Find("forbici_evt").transform.position.x == 31)
			{
				print(gameObject.name);
				if(name == "blu")
				{
					print("WAH");
					GameObject.Find("box_expand").animation.Play();
				}
			
				else{
				Destroy(GameObject.Find(gameObject.name));
				}
		
			}
		}
	}
}
