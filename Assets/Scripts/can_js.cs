/*
 * Every 0.5 seconds, aims at a random angle and fires a bull copy at speed 10 along local -x; each
 * copy is destroyed after one second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class can_js : MonoBehaviour
{
	public GameObject bull;
	public void Start()
	{
		InvokeRepeating("Shoot", 0, 0.5f);
	}
	
	public void Update()
	{
	}
	
	public void Shoot()
	{
		// Both bounds are ints, so the int overload is used and returns -40 to 49.
		float angle = UnityEngine.Random.Range(-40, 50);
		transform.localEulerAngles = new Vector3(0, 0, angle);
		GameObject bullet = (GameObject) Instantiate(bull, transform.position, transform.rotation);
		bullet.transform.position = bullet.transform.position + Vector3.forward * 10;
		bullet.rigidbody2D.velocity = transform.TransformDirection(new Vector3(-10, 0, 0));
		Destroy(bullet.gameObject, 1);
	}
	
}
