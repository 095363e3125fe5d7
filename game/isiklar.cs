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
		if (akisYonu == 2)
		{
			((isik)a[0].GetComponent(typeof(isik))).gecebilir = true;
			((isik)a[1].GetComponent(typeof(isik))).gecebilir = false;
			((isik)a[2].GetComponent(typeof(isik))).gecebilir = true;
			((isik)a[3].GetComponent(typeof(isik))).gecebilir = false;
		}
		if (akisYonu == 1)
		{
			((isik)a[0].GetComponent(typeof(isik))).gecebilir = false;
			((isik)a[1].GetComponent(typeof(isik))).gecebilir = true;
			((isik)a[2].GetComponent(typeof(isik))).gecebilir = false;
			((isik)a[3].GetComponent(typeof(isik))).gecebilir = true;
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
		ok.transform.Rotate((float)0, (float)0, (float)90);
	}

	public virtual void Main()
	{
	}
}
