/*
 * Covers the whole screen with loadingTex while Unity reports a level still loading; Update
 * refreshes the flag that OnGUI reads.
 */
using System;
using UnityEngine;

[Serializable]
public class loadingScreen : MonoBehaviour
{
	public bool loading;
	public Texture loadingTex;

	public virtual void Update()
	{
		if (Application.isLoadingLevel)
		{
			loading = true;
		} else
		{
			loading = false;
		}
	}

	public virtual void OnGUI()
	{
		if (loading)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadingTex);
		}
	}

	public virtual void Main()
	{
	}
}
