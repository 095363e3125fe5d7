/*
 * Pans the camera in x and z by dragging one finger. The first frame of a touch records the finger
 * position and the camera position. Later frames place the camera at the recorded position minus
 * half the finger's screen offset, then clamp it into the box set by the limit fields. Ending or
 * cancelling the touch clears the anchor so the next drag starts fresh.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraMove : MonoBehaviour
{
	public int sinirCizgisiX;
	public int sinirCizgisiY;
	public int xIlkSinir;
	public int yIlkSinir;
	public bool ilkDokunus;
	public float ilkXPozisyonu;
	public float ilkYPozisyonu;
	public float ilkCamPosX;
	public float ilkCamPosY;
	public UnityEngine.Touch touch;
	
	public cameraMove()
	{
		sinirCizgisiX = 900;
		sinirCizgisiY = 900;
		ilkDokunus = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		int dokunusSayisi = 0;
		foreach (UnityEngine.Touch touch in Input.touches)
		{
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				dokunusSayisi += 1;
			}
		}
		if (Input.touchCount == 0)
		{
			// Returning here keeps GetTouch(0) below from being called when there are no touches.
			return;
		}
		if (this.touch.fingerId == 0)
		{
			if (ilkDokunus)
			{
				ilkXPozisyonu = Input.GetTouch(0).position.x;
				ilkYPozisyonu = Input.GetTouch(0).position.y;
				ilkCamPosX = transform.position.x;
				ilkCamPosY = transform.position.z;
				ilkDokunus = false;
			}
			Debug.Log("surukle");
			if (!(transform.position.x <= -10000.0) && !(transform.position.z <= 0.0) && !(transform.position.x >= sinirCizgisiX) && !(transform.position.z >= sinirCizgisiY))
			{
				Vector3 position = transform.position;
				// Screen x drives world x and screen y drives world z; moving the finger 100
				// pixels right shifts the camera 50 units toward negative x.
				position.x = ilkCamPosX - (Input.GetTouch(0).position.x - ilkXPozisyonu) / 2f;
				transform.position = position;
				position = transform.position;
				position.z = ilkCamPosY - (Input.GetTouch(0).position.y - ilkYPozisyonu) / 2f;
				transform.position = position;
			}
			if (transform.position.x <= xIlkSinir)
			{
				Vector3 position = transform.position;
				position.x = xIlkSinir + 1;
				transform.position = position;
			}
			if (transform.position.z <= yIlkSinir)
			{
				Vector3 position = transform.position;
				position.z = yIlkSinir + 1;
				transform.position = position;
			}
			if (transform.position.x >= sinirCizgisiX)
			{
				Vector3 position = transform.position;
				// Staying one unit below the limit keeps the >= checks in the move condition
				// false, so dragging resumes on the next frame.
				position.x = sinirCizgisiX - 1;
				transform.position = position;
			}
			if (transform.position.z >= sinirCizgisiY)
			{
				Vector3 position = transform.position;
				position.z = sinirCizgisiY - 1;
				transform.position = position;
			}
		}
		if (Input.GetTouch(0).phase != TouchPhase.Ended && Input.GetTouch(0).phase != TouchPhase.Canceled)
		{
			return;
		}
		Debug.Log("cekti");
		ilkDokunus = true;
	}

	public virtual void Main()
	{
	}
}
