/*
 * Holds the pass flag that aracAI copies when its ray hits this light.
 */
using System;
using UnityEngine;

[Serializable]
public class isik : MonoBehaviour
{
	public bool gecebilir;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
