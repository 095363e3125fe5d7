/*
 * Switches four traffic lights on a timer: Update counts sayac down, calls degistir when it runs
 * out, then sets each light's gecebilir flag from akisYonu.
 */
using System;
using UnityEngine;

[Serializable]
public class isiklarmainmenu : MonoBehaviour
{
	public GameObject[] isiklar;
	public int akisYonu;
	public float sayac;
	public isiklarmainmenu()
	{
		akisYonu = 1;
		sayac = 10f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (!(sayac <= 0f))
		{
			sayac -= 0.04f;
		} else
		{
			// The first switch comes after 10 units and each later switch after 25, counted down
			// by 0.04 per frame. That is about 250 and 625 frames.
			degistir();
			sayac = 25f;
		}
		// Direction 1 opens lights 0 and 2 and direction 2 opens 1 and 3, the reverse of isiklar.
		if (akisYonu == 1)
		{
			isiklar[0].GetComponent<isik>().gecebilir = true;
			isiklar[1].GetComponent<isik>().gecebilir = false;
			isiklar[2].GetComponent<isik>().gecebilir = true;
			isiklar[3].GetComponent<isik>().gecebilir = false;
		}
		if (akisYonu == 2)
		{
			isiklar[0].GetComponent<isik>().gecebilir = false;
			isiklar[1].GetComponent<isik>().gecebilir = true;
			isiklar[2].GetComponent<isik>().gecebilir = false;
			isiklar[3].GetComponent<isik>().gecebilir = true;
		}
	}

	public virtual void degistir()
	{
		// A value other than 1 or 2 stays, and Update then leaves the lights unchanged.
		if (akisYonu == 1)
		{
			akisYonu = 2;
		} else if (akisYonu == 2)
		{
			akisYonu = 1;
		}
	}

	public virtual void Main()
	{
	}
}
