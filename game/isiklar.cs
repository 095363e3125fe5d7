/*
 * Keeps four traffic lights in two opposing pairs: Update writes each light's gecebilir flag from
 * akisYonu every frame, and degistir flips akisYonu between 1 and 2.
 */
using System;
using UnityEngine;

[Serializable]
public class isiklar : MonoBehaviour
{
	public GameObject[] a;
	public int akisYonu;
	public GameObject ok;
	
	public isiklar()
	{
		akisYonu = 1;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Direction 2 opens lights 0 and 2 and closes 1 and 3, so a needs at least four entries.
		if (akisYonu == 2)
		{
			a[0].GetComponent<isik>().gecebilir = true;
			a[1].GetComponent<isik>().gecebilir = false;
			a[2].GetComponent<isik>().gecebilir = true;
			a[3].GetComponent<isik>().gecebilir = false;
		}
		if (akisYonu == 1)
		{
			a[0].GetComponent<isik>().gecebilir = false;
			a[1].GetComponent<isik>().gecebilir = true;
			a[2].GetComponent<isik>().gecebilir = false;
			a[3].GetComponent<isik>().gecebilir = true;
		}
	}

	public virtual void degistir()
	{
		if (akisYonu == 1)
		{
			akisYonu = 2;
		} else if (akisYonu == 2)
		{
			akisYonu = 1;
		}
		// The arrow turns 90 degrees on each switch, following the two flow directions.
		ok.transform.Rotate(0, 0, 90);
	}

	public virtual void Main()
	{
	}
}
