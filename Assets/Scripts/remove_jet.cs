using UnityEngine;

public class remove_jet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// Matches g1 by tag, unlike the name checks elsewhere.
		if(other.gameObject.tag == "g1")
		{
		
			GameObject.Find("g1").GetComponent<player_controller>().jetpack = false;
			GameObject.Find("Camera").SendMessage("clearOb","Jetpack");
		
		}	
		
		
	}
}
