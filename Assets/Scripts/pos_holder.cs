/*
 * Survives scene loads. After each load, it moves g1 to an object named from spawn_num plus _sp;
 * for example, spawn_num 2 looks for 2_sp.
 */
using UnityEngine;

public class pos_holder : MonoBehaviour {
	
	public Vector3 pos;
	public int spawn_num;
	
	private GameObject g1;
	
	// Use this for initialization
	void Start () 
	{
		g1 = GameObject.Find("g1");
		print(g1.name);
		DontDestroyOnLoad(transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		print(pos);
	
	}
	
	void OnLevelWasLoaded(int level)
	{
		
		// Every loaded scene needs this spawn object and a g1, since neither lookup is checked.
		GameObject pos_g = GameObject.Find(spawn_num.ToString()+"_sp");
		Vector3 pos_l = pos_g.transform.position;
		
		print(spawn_num.ToString()+"_sp");
		
		g1 = GameObject.Find("g1");
		g1.transform.position = pos_l;
	
	}
	
	
	
	
	
}
