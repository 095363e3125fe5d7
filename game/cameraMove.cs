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
		bool ch = true;
		int num = 0;
		// This count of active touches is never used after the loop.
		foreach (UnityEngine.Touch touch in Input.touches)
		{
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled)
			{
				num += 1;
			}
		}
		if (Input.touchCount == 0)
		{
			return;
		}
		// This reads the touch field, not the live touch. It is never assigned, so fingerId stays
		// 0 and this branch runs for any touch.
		if (this.touch.fingerId == 0)
		{
			// The start point and camera position are captured only once per drag. ilkDokunus is
			// reset when the touch ends.
			if ((bool)ilkDokunus == (bool)ch)
			{
				ilkXPozisyonu = Input.GetTouch(0).position.x;
				ilkYPozisyonu = Input.GetTouch(0).position.y;
				ilkCamPosX = ((Component)this).gameObject.transform.position.x;
				ilkCamPosY = ((Component)this).gameObject.transform.position.z;
				ilkDokunus = false;
			}
			Debug.Log("surukle");
			if (!((double)((Component)this).gameObject.transform.position.x <= -10000.0) && !((double)((Component)this).gameObject.transform.position.z <= 0.0) && !((double)((Component)this).gameObject.transform.position.x >= (double)sinirCizgisiX) && !((double)((Component)this).gameObject.transform.position.z >= (double)sinirCizgisiY))
			{
				// The camera moves opposite to the finger, at half the finger's on-screen
				// distance, measured from where the drag started.
				float ilkCamPosXrr = ilkCamPosX - (Input.GetTouch(0).position.x - ilkXPozisyonu) / 2f;
				Vector3 position = ((Component)this).gameObject.transform.position;
				position.x = ilkCamPosXrr;
				((Component)this).gameObject.transform.position = position;
				float ilkCamPosYrr = ilkCamPosY - (Input.GetTouch(0).position.y - ilkYPozisyonu) / 2f;
				position = ((Component)this).gameObject.transform.position;
				position.z = ilkCamPosYrr;
				((Component)this).gameObject.transform.position = position;
			}
			if (!((double)((Component)this).gameObject.transform.position.x <= (double)xIlkSinir))
			{
			} else
			{
				// Once the camera crosses a boundary it is pushed back one unit inside it, so the
				// movement check above passes again on the next frame.
				int num2 = xIlkSinir + 1;
				Vector3 position2 = ((Component)this).gameObject.transform.position;
				position2.x = num2;
				((Component)this).gameObject.transform.position = position2;
			}
			if (!((double)((Component)this).gameObject.transform.position.z <= (double)yIlkSinir))
			{
			} else
			{
				int num3 = yIlkSinir + 1;
				Vector3 position3 = ((Component)this).gameObject.transform.position;
				position3.z = num3;
				((Component)this).gameObject.transform.position = position3;
			}
			if (!((double)((Component)this).gameObject.transform.position.x >= (double)sinirCizgisiX))
			{
			} else
			{
				int num4 = sinirCizgisiX - 1;
				Vector3 position4 = ((Component)this).gameObject.transform.position;
				position4.x = num4;
				((Component)this).gameObject.transform.position = position4;
			}
			if (!((double)((Component)this).gameObject.transform.position.z >= (double)sinirCizgisiY))
			{
			} else
			{
				int num5 = sinirCizgisiY - 1;
				Vector3 position5 = ((Component)this).gameObject.transform.position;
				position5.z = num5;
				((Component)this).gameObject.transform.position = position5;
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
