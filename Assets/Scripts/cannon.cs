using UnityEngine;

public class cannon : MonoBehaviour {

	public GameObject bull;
	
	// Use this for initialization
	void Start () {
	
		InvokeRepeating("shoot",0,1.0f);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void shoot()
	{
	
		float rot = Random.Range(-40, 50);
		GameObject copy = Instantiate(bull , transform.position + new Vector3(-4f,0,0) , transform.rotation) as GameObject;
		print(copy.name);
		// A new shot every second, spawned 4 units left and pushed left.
		copy.rigidbody2D.AddForce(Vector3.left * 2000);
	}
}
