/*
 * Start and Update are empty, so the component does nothing.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class jetpack_remove : MonoBehaviour
{
	public void Start()
	{
	}
	
	public void Update()
	{
	}
	
}
