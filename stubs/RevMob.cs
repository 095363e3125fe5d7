// Stand-in for the RevMob ad service: it shows no ad and asks no server; it logs what it would show.
using System.Collections.Generic;
using UnityEngine;

public class RevMob
{
	string appId;

	public static RevMob Start(Dictionary<string, string> appIds, string gameObjectName)
	{
		RevMob revmob = new RevMob();
		revmob.appId = appIds["Android"];
		return revmob;
	}

	public void ShowFullscreen()
	{
		Debug.Log("RevMob: a full-screen ad for " + appId + " would show here");
	}
}
