using UnityEngine;

public class inv_sec : MonoBehaviour {
	
	public string[] obj_list;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void pass_list(string[] oggetti)
	{
		
		// Stores the caller's array itself, so the caller's later edits show here.
		obj_list = oggetti;
		
	}
}
