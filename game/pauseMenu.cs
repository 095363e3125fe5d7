/*
 * Draws an in-game top bar that slides down to show sound, main-menu, quality and zoom buttons,
 * and keeps sound, camera height and quality in step with SaveManager. Update first copies the
 * settings from SaveManager and applies them, then sets labels for the language, then advances the
 * bar animation, with sayac as the bar's y position. OnGUI turns button presses into eylem changes
 * or SaveManager writes, which the next Update applies.
 */
using UnityEngine;

[System.Serializable]
public class pauseMenu : MonoBehaviour
{
	/// <summary>
	/// Menu state: 0 closed, 1 opening, 3 open, 2 closing.
	/// </summary>
	public int eylem;
	public Texture yukariBarArkaplan;
	/// <summary>
	/// Bar y position, from -35 (hidden above the screen) to 0 (fully shown).
	/// </summary>
	public float sayac = -35;
	public bool ilk = true;
	public GUISkin guiSkin;
	public GUISkin guiSkinUcsuz;
	
	public GameObject camGO;
	
	public string yakinlikSeviyesi = "Orta";
	/// <summary>
	/// Starts as MENU, which matches neither label branch; the first Update switches it to Menu
	/// because sayac begins at -35, so menuString only gets text from the second Update on.
	/// </summary>
	public string menuYazisi = "MENU";
	public string kaliteDuzeyi;
	public string kaliteDuzeyiString;
	public string menuString;
	public string anamenuString;
	public string kaliteString;
	public string yakinlikString;
	public string yakinlikSeviyesiString;
	
	
	public float sesButonBoyutu;
	public float menuButonBoyutuX;
	public float menuButonBoyutuY;
	public float kaliteButonBoyutuX;
	public float kaliteButonBoyutuY;
	
	
	public string dil = "yok";
	public bool ses;
	
	public bool loading;
	public Texture loadingTex;
	/// <summary>
	/// Update relies on camGO, which is found here by the name Main Camera.
	/// </summary>
	public void Start (){	camGO = GameObject.Find("Main Camera");	}
	public void Update ()
	{
		
		// Loading is checked every frame so OnGUI can cover the screen while a level loads.
		if(Application.isLoadingLevel)
			loading = true;
		else loading = false;
		dil = this.gameObject.GetComponent<SaveManager>().dil;
		ses = this.gameObject.GetComponent<SaveManager>().ses;
		kaliteDuzeyi = this.gameObject.GetComponent<SaveManager>().kaliteDuzeyi;
		yakinlikSeviyesi = this.gameObject.GetComponent<SaveManager>().yakinlikSeviyesi;
		
		
		
		// Sound, zoom and quality are re-applied from the SaveManager values every frame, so a button
		// press takes effect by writing to SaveManager.
		if(ses == true)
			camGO.audio.mute = false;
		else if(ses == false)
			camGO.audio.mute = true;
		
		// Each zoom level sets the camera height: Yakin 250, Orta 300, Uzak 350; x and z are kept.
		if(yakinlikSeviyesi == "Yakin")
		{
			Vector3 kamera;
			kamera = camGO.transform.position;
			kamera.y = 250;
			camGO.transform.position = kamera;
		}
		else if(yakinlikSeviyesi == "Orta")
		{
			Vector3 kamera1;
			kamera1 = camGO.transform.position;
			kamera1.y = 300;
			camGO.transform.position = kamera1;
		}
		else if(yakinlikSeviyesi == "Uzak")
		{
			Vector3 kamera2;
			kamera2 = camGO.transform.position;
			kamera2.y = 350;
			camGO.transform.position = kamera2;
		}
		
		
		// Quality names map to level indices: Yuksek 2, Orta 1, Dusuk 0. The true argument also
		// applies the expensive changes.
		if(kaliteDuzeyi =="Yuksek")
		{
			
			QualitySettings.SetQualityLevel(2,true); 
			
		}
		else if(kaliteDuzeyi =="Dusuk")
		{
			QualitySettings.SetQualityLevel(0,true); 
		}
		else if(kaliteDuzeyi =="Orta")
		{
			
			QualitySettings.SetQualityLevel(1,true); 
			
		}
		// Labels are only set for English and Turkce; any other dil leaves them as they were.
		if(dil == "English")
		{
			if(yakinlikSeviyesi == "Yakin")
				yakinlikSeviyesiString = "Near";
			else if(yakinlikSeviyesi == "Orta")
				yakinlikSeviyesiString = "Medium";
			else if(yakinlikSeviyesi == "Uzak")
				yakinlikSeviyesiString = "Far";
			if(kaliteDuzeyi =="Yuksek")
			{
				kaliteDuzeyiString = "High";
			}
			else if(kaliteDuzeyi =="Dusuk")
			{
				kaliteDuzeyiString = "Low";
			}
			else if(kaliteDuzeyi =="Orta")
			{
				kaliteDuzeyiString = "Medium";
			}
			if(menuYazisi == "Geri")
				menuString = "Back";
			else if(menuYazisi == "Menu")
				menuString = "Menu";
			anamenuString = "Main Menu";
			kaliteString = "Quality :" ;
			yakinlikString = "Zoom :";
		}
		
		if(dil == "Turkce")
		{
			if(yakinlikSeviyesi == "Yakin")
				yakinlikSeviyesiString = "Yakin";
			else if(yakinlikSeviyesi == "Orta")
				yakinlikSeviyesiString = "Orta";
			else if(yakinlikSeviyesi == "Uzak")
				yakinlikSeviyesiString = "Uzak";
			if(kaliteDuzeyi =="Yuksek")
			{
				kaliteDuzeyiString = "Yuksek";
			}
			else if(kaliteDuzeyi =="Dusuk")
			{
				kaliteDuzeyiString = "Dusuk";
			}
			else if(kaliteDuzeyi =="Orta")
			{
				kaliteDuzeyiString = "Orta";
			}
			if(menuYazisi == "Geri")
				menuString = "Geri";
			else if(menuYazisi == "Menu")
				menuString = "Menu";
			anamenuString = "Ana Menu";
			kaliteString = "Kalite :";
			yakinlikString = "Yakınlık :";
		}
		
		
		
		
		
		// Opening adds 3 per frame: from -35 it takes 12 steps to reach 1, then the next frame
		// clamps it to 0, labels the button Geri and moves eylem to 3.
		if(eylem == 1 && sayac < 0)
		{
			sayac = sayac + 3;
		}
		else if(sayac >= 0)
		{
			sayac = 0;
			menuYazisi = "Geri";
			if(eylem == 1)
				eylem = 3;
		}
		
		// Closing mirrors opening: 0 drops to -36 in 12 steps, then the next frame clamps it to
		// -35, relabels the button Menu and sets eylem to 0.
		if(eylem == 2 && sayac > -35)
		{
			sayac = sayac - 3;
		}
		else if(sayac <= -35)
		{
			
			sayac = -35;
			menuYazisi = "Menu";
			if(eylem == 2)
				eylem = 0;
			
		}
		
		
		// Buttons grow by 2 or 8 per frame and clamp only after passing the cap, so widths run 96,
		// 104, then 100.
		if(eylem == 3)
		{
			if(sesButonBoyutu < 25)
				sesButonBoyutu = sesButonBoyutu + 2;
			else sesButonBoyutu = 25;
			
			if(menuButonBoyutuX < 100)
				menuButonBoyutuX = menuButonBoyutuX + 8;
			else menuButonBoyutuX = 100;
			
			if(menuButonBoyutuY < 25)
				menuButonBoyutuY = menuButonBoyutuY + 2;
			else menuButonBoyutuY = 25;
			
			if(kaliteButonBoyutuX < 100)
				kaliteButonBoyutuX = kaliteButonBoyutuX + 8;
			else kaliteButonBoyutuX = 100;
			
			if(kaliteButonBoyutuY < 25)
				kaliteButonBoyutuY = kaliteButonBoyutuY + 2;
			else kaliteButonBoyutuY = 25;
		}
		
		// Reaching 0 hides each button, because OnGUI skips any size equal to 0.
		if(eylem == 0)
		{
			if(sesButonBoyutu > 0)
				sesButonBoyutu = sesButonBoyutu - 2;
			else sesButonBoyutu =0;
			
			if(menuButonBoyutuX > 0)
				menuButonBoyutuX = menuButonBoyutuX - 8;
			else menuButonBoyutuX =0;
			if(menuButonBoyutuY > 0)
				menuButonBoyutuY = menuButonBoyutuY - 2;
			else menuButonBoyutuY =0;
			
			if(kaliteButonBoyutuX > 0)
				kaliteButonBoyutuX = kaliteButonBoyutuX - 8;
			else kaliteButonBoyutuX =0;
			
			if(kaliteButonBoyutuY > 0)
				kaliteButonBoyutuY = kaliteButonBoyutuY - 2;
			else kaliteButonBoyutuY =0;
			
		}
		
	}
	public void OnGUI()
	{
		// The bar and the buttons below all take their y from sayac, so they slide together.
		GUI.DrawTexture(new Rect(0,sayac,Screen.width,35),yukariBarArkaplan);
		
		GUI.skin = guiSkin;
		// The press only starts an animation. It picks opening or closing from menuYazisi, which
		// changes only when a slide finishes.
		if(GUI.Button(new Rect(Screen.width-90,5,80,25),menuString))
		{
			if(menuYazisi == "Menu")	
				eylem = 1;
			if(menuYazisi == "Geri")
				eylem = 2;
			
		}
		
		GUI.skin = guiSkinUcsuz;
		// Each button is centred on a fixed point, so it grows outward from that point as its size
		// rises.
		if(sesButonBoyutu != 0 && GUI.Button(new Rect(Screen.width-112.5f - sesButonBoyutu/2,sayac+17.5f- sesButonBoyutu/2,sesButonBoyutu,sesButonBoyutu),"X"))
		{
			// Toggles the saved sound setting, which Update applies to the camera's audio.
			this.gameObject.GetComponent<SaveManager>().ses = !ses;
		}
		
		GUI.skin = guiSkin;
		if(menuButonBoyutuX != 0 && menuButonBoyutuY != 0 && GUI.Button(new Rect(60 - menuButonBoyutuX/2,sayac+17.5f- menuButonBoyutuY/2,menuButonBoyutuX,menuButonBoyutuY),anamenuString))
		{
			// Leaving to the main menu adds this round's coins to the total, records the score and
			// asks SaveManager to save before scene 0 loads.
			this.gameObject.GetComponent<SaveManager>().altin = this.gameObject.GetComponent<SaveManager>().altin + this.gameObject.GetComponent<puanSistemi>().kazanilanAltin;
			this.gameObject.GetComponent<SaveManager>().sonPuan = this.gameObject.GetComponent<puanSistemi>().toplamPuan;
			this.gameObject.GetComponent<SaveManager>().puanYaz = true;
			this.gameObject.GetComponent<SaveManager>().kaydet = true;
			Application.LoadLevel(0);
		}
		if(kaliteButonBoyutuX != 0 && kaliteButonBoyutuY != 0 && GUI.Button(new Rect(170 - kaliteButonBoyutuX/2,sayac+17.5f- kaliteButonBoyutuY/2,kaliteButonBoyutuX,kaliteButonBoyutuY),kaliteString+kaliteDuzeyiString))
		{
			// Quality cycles Yuksek, Dusuk, Orta and back; writing to SaveManager keeps the choice when
			// Update re-applies it.
			if(kaliteDuzeyi == "Yuksek")
			{
				kaliteDuzeyi = "Dusuk";
				QualitySettings.SetQualityLevel(0,true); 
				this.gameObject.GetComponent<SaveManager>().kaliteDuzeyi = kaliteDuzeyi;
			}
			else if(kaliteDuzeyi == "Dusuk")
			{
				kaliteDuzeyi = "Orta";
				QualitySettings.SetQualityLevel(1,true); 
				this.gameObject.GetComponent<SaveManager>().kaliteDuzeyi = kaliteDuzeyi;
			}
			else if(kaliteDuzeyi == "Orta")
			{
				kaliteDuzeyi = "Yuksek";
				QualitySettings.SetQualityLevel(2,true); 
				this.gameObject.GetComponent<SaveManager>().kaliteDuzeyi = kaliteDuzeyi;
			}
		}
		if(kaliteButonBoyutuX != 0 && kaliteButonBoyutuY != 0 && GUI.Button(new Rect(280 - kaliteButonBoyutuX/2,sayac+17.5f- kaliteButonBoyutuY/2,kaliteButonBoyutuX,kaliteButonBoyutuY),yakinlikString+yakinlikSeviyesiString))
		{
			// Zoom cycles Yakin, Orta, Uzak and back, and the camera height changes right away
			// before Update re-applies it from SaveManager.
			if(yakinlikSeviyesi == "Yakin")
			{
				Vector3 kamera;
				kamera = camGO.transform.position;
				kamera.y = 300;
				camGO.transform.position = kamera;
				
				this.gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Orta";
				
			}
			else if(yakinlikSeviyesi == "Orta")
			{
				Vector3 kamera1;
				kamera1 = camGO.transform.position;
				kamera1.y = 350;
				camGO.transform.position = kamera1;
				
				this.gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Uzak";
				
			}
			else if(yakinlikSeviyesi == "Uzak")
			{
				Vector3 kamera2;
				kamera2 = camGO.transform.position;
				kamera2.y = 250;
				camGO.transform.position = kamera2;
				
				this.gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Yakin";
				
			}
			
		}
		
		
		// This is drawn last so the loading texture covers everything else on screen.
		if(loading)
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),loadingTex);
		
	}
	
}
