/*
 * Turns its object every frame toward the object named "Main Camera", found once at Start.
 */
using System;
using UnityEngine;

[Serializable]
public class lookAtCam : MonoBehaviour
{
	public GameObject cam;

	public virtual void Start()
	{
		cam = GameObject.Find("Main Camera");
	}

	public virtual void Update()
	{
		transform.LookAt(cam.transform);
	}

	public virtual void Main()
	{
	}
}
