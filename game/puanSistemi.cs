/*
 * Shows lives as three face textures, along with the score and this round's coins, and handles
 * game over. Update picks label strings for the language saved in SaveManager, and OnGUI draws
 * nothing while a level loads. When can falls to zero or below, it turns off mouseInput and
 * aracolustur.aracOlusturabilir. It then shows the game-over box with an Exit button, which saves
 * the coins and score through SaveManager and loads scene 0.
 */
using UnityEngine;

[System.Serializable]
public class puanSistemi : MonoBehaviour
{
	public int kazanilanAltin;
	public int can = 3;
	public int toplamPuan;
	public string dil = "ingilizce";
	public GUISkin guiSkin;
	public string altinString;
	public string puanString;
	public string oyunbittiString;
	public string cikisString;
	public Texture healthTexMutlu;
	public Texture healthTexKizgin;
	public Texture healthTex1;
	public Texture healthTex2;
	public Texture healthTex3;
	
	public void Start () {
		
	}
	
	public void Update () 
	{
		dil = this.gameObject.GetComponent<SaveManager>().dil; 
		if(dil == "English")
		{
			puanString = "Score : ";
			oyunbittiString = "Game Over!";
			cikisString = "Exit";
			altinString = "Coins : ";
		}
		
		if(dil == "Turkce")
		{
			puanString = "Puan : ";
			oyunbittiString = "Oyun Bitti!";
			cikisString = "Cikis";
			altinString = "Para : ";
		}
	}
	
	public void OnGUI()
	{
		if(!Application.isLoadingLevel)
		{
			GUI.skin = guiSkin;
			// Only 1, 2 and 3 change the textures; any other value keeps the last ones assigned.
			if(can ==1)
			{
				healthTex1 = healthTexMutlu; healthTex2 = healthTexKizgin; healthTex3 = healthTexKizgin;
			}
			if(can ==2)
			{
				healthTex1 = healthTexMutlu; healthTex2 = healthTexMutlu; healthTex3 = healthTexKizgin;
			}
			if(can ==3)
			{
				healthTex1 = healthTexMutlu; healthTex2 = healthTexMutlu; healthTex3 = healthTexMutlu;
			}
			
			GUI.DrawTexture(new Rect(10,35,50,50),healthTex1);
			GUI.DrawTexture(new Rect(70,35,50,50),healthTex2);
			GUI.DrawTexture(new Rect(130,35,50,50),healthTex3);
			
			// Textures set here are only drawn from the next frame on. Setting can to -90 keeps it
			// below zero, so this block and the all-Kizgin faces persist.
			if(can <= 0)
			{
				healthTex1 = healthTexKizgin;healthTex2 = healthTexKizgin; healthTex3 = healthTexKizgin;
				can = -90;
				this.gameObject.GetComponent<mouseInput>().aktif = false;
				this.gameObject.GetComponent<aracolustur>().aracOlusturabilir = false;
				if(GUI.Button(new Rect(Screen.width/2 - 50,Screen.height/2-20,100,40),cikisString))
				{
					this.gameObject.GetComponent<SaveManager>().altin = this.gameObject.GetComponent<SaveManager>().altin + kazanilanAltin;
					this.gameObject.GetComponent<SaveManager>().sonPuan = toplamPuan;
					this.gameObject.GetComponent<SaveManager>().puanYaz = true;
					this.gameObject.GetComponent<SaveManager>().kaydet = true;
					Application.LoadLevel(0);
				}
				GUI.Box(new Rect(Screen.width/2 - 125,Screen.height/2-75,250,150),oyunbittiString);
				
			}
			GUI.Label(new Rect(Screen.width-100,Screen.height-40,100,25),puanString +""+toplamPuan);
			GUI.Label(new Rect(Screen.width-200,Screen.height-40,100,25),altinString+""+kazanilanAltin);
			
		}
	}
}
