/*
 * Runs three powers shown as GUI buttons while puanSistemi.can is above zero. Update mirrors
 * counts, upgrade levels and language from SaveManager, sets the button labels, turns each upgrade
 * level into a duration in frames and counts the running timers down. OnGUI spends a power by
 * lowering both the local and the SaveManager count, setting SaveManager.kaydet and then either
 * starting a timer or adding a life.
 */
using UnityEngine;

[System.Serializable]
public class ozelGuc : MonoBehaviour
{
	public GameObject script;
	public bool ilkGuncelleme = true;
	
	public GUISkin guiSkinUcsuz;
	public int agirCekim = 1;
	public int agirCekimSayisi = -1;
	public int extraCanSayisi = -1;
	public int mutluOlSayisi = -1;
	public bool mutluOl;
	public int mutluOlSeviyesi;
	public int agirCekimSeviyesi;
	public int mutluOlSuresi;
	public int agirCekimSuresi;
	public string dil;
	public string agirCekimString;
	public string extraCanString;
	public string mutluOlString;
	
	public int sayac;
	public int sayac2;
	public void Start (){	}
	public void Update ()
	{
		// Counts, levels and language are copied from SaveManager every frame, so the SaveManager
		// values are the ones that persist.
		agirCekimSayisi = script.GetComponent<SaveManager>().agirCekimSayisi;
		extraCanSayisi = script.GetComponent<SaveManager>().extraCanSayisi;
		mutluOlSayisi = script.GetComponent<SaveManager>().mutluOlSayisi;
		
		
		agirCekimSeviyesi = script.GetComponent<SaveManager>().upgradeAgirCekimSeviyesi;
		mutluOlSeviyesi = script.GetComponent<SaveManager>().upgradeMutluOlSeviyesi;
		dil = script.GetComponent<SaveManager>().dil;
		if(dil == "English")
		{
			agirCekimString = "Slow Motion";
			extraCanString = "Extra Life";
			mutluOlString = " Be Happy";
		}
		else if(dil == "Turkce")
		{
			agirCekimString = "Agir Cekim";
			extraCanString = "Ekstra Can";
			mutluOlString = "Mutlu Ol";
		}
		
		// Levels 0-5 map to 250, 500, 800, 1200, 1900 and 2500 frames; any other level keeps the
		// previous duration, which starts at 0.
		if(agirCekimSeviyesi ==0)
			agirCekimSuresi = 250;
		else if(agirCekimSeviyesi ==1)
			agirCekimSuresi = 500;
		else if(agirCekimSeviyesi ==2)
			agirCekimSuresi = 800;
		else if(agirCekimSeviyesi ==3)
			agirCekimSuresi = 1200;
		else if(agirCekimSeviyesi ==4)
			agirCekimSuresi = 1900;
		else if(agirCekimSeviyesi ==5)
			agirCekimSuresi = 2500;
		
		
		
		if(mutluOlSeviyesi ==0)
			mutluOlSuresi = 250;
		else if(mutluOlSeviyesi ==1)
			mutluOlSuresi = 500;
		else if(mutluOlSeviyesi ==2)
			mutluOlSuresi = 800;
		else if(mutluOlSeviyesi ==3)
			mutluOlSuresi = 1200;
		else if(mutluOlSeviyesi ==4)
			mutluOlSuresi = 1900;
		else if(mutluOlSeviyesi ==5)
			mutluOlSuresi = 2500;
		
		// agirCekim is 5 while the slow-motion timer runs and 1 otherwise; at level 2 it stays 5
		// for about 800 Update calls.
		if(agirCekim == 5 && sayac > 0)
			sayac -=1;
		else if(agirCekim == 5 && sayac <=0)
		{
			agirCekim = 1;
			sayac = 0;
		}
		
		// mutluOl flags the second timer and is cleared once sayac2 reaches zero.
		if(mutluOl && sayac2 > 0)
			sayac2 -=1;
		else if(mutluOl && sayac2 <=0)
		{
			mutluOl = false;
			sayac2 = 0;
		}
	}
	public void OnGUI()
	{
		
		GUI.skin = guiSkinUcsuz;
		// A can at or below zero hides all three buttons, which also keeps them hidden after game
		// over sets can negative.
		if(script.GetComponent<puanSistemi>().can >0){
			// GUI.Button comes first in each condition, so the button is drawn every frame and the
			// count check only gates the press.
			if(GUI.Button(new Rect(20,Screen.height - 70,80,50),agirCekimString) && agirCekimSayisi >0 && script.GetComponent<puanSistemi>().can >0)
			{
				if(sayac <=0)
				{
					agirCekim = 5;
					agirCekimSayisi -=1;
					// Decrementing the SaveManager copy and setting kaydet is what makes the purchase
					// count drop stick; the local count is overwritten next frame.
					script.GetComponent<SaveManager>().agirCekimSayisi -= 1;
					sayac = agirCekimSuresi;
					script.GetComponent<SaveManager>().kaydet = true;
				}	
			}
			if(GUI.Button(new Rect(120,Screen.height - 70,80,50),extraCanString) && extraCanSayisi >0 && script.GetComponent<puanSistemi>().can >0)
			{
				// An extra life is only added when can is 1 or 2, so can never goes above 3 here.
				if(script.GetComponent<puanSistemi>().can < 3 && script.GetComponent<puanSistemi>().can != 0)
				{
					extraCanSayisi -=1;
					script.GetComponent<puanSistemi>().can += 1;
					script.GetComponent<SaveManager>().extraCanSayisi -= 1;
					script.GetComponent<SaveManager>().kaydet = true;
				}
			}
			if(GUI.Button(new Rect(220,Screen.height - 70,80,50), mutluOlString) && mutluOlSayisi >0 && script.GetComponent<puanSistemi>().can >0)
			{
				// A new Be Happy can start only after the previous one has finished counting down.
				if(sayac2 <= 0)
				{
					mutluOl = true;
					mutluOlSayisi -=1;
					script.GetComponent<SaveManager>().mutluOlSayisi -= 1;
					script.GetComponent<SaveManager>().kaydet = true;
					sayac2 = mutluOlSuresi;
				}
			}
		}
	}
}
