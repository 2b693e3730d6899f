using UnityEngine;

public class interruttore_2 : MonoBehaviour {
	
	public bool on;
	private GameObject chiave;
	private GameObject interruttore_evt;
	private bool done; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
			
		// on comes from interruttore.
		if(on && Input.GetKeyDown(KeyCode.Return))
		{
			
			// The collider stays off until x_button_interruttore enables it again.
			gameObject.collider.enabled = false;
			GameObject.Find("Camera").animation.Play();
			
		}
	}
	
	private void OnMouseDown()
	{
		
		if(on)
		{	
		
		}
	}
	
}
