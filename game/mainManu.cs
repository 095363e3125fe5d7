/*
 * Runs a game's front menu: six 3D text labels act as buttons for the main, store and settings
 * screens, a scrolling text shows high scores or credits, and an immediate-mode GUI layer draws a
 * swipeable map picker. Each Update first fills every display string for the current language. It
 * then lays out and labels the six texts for the active screen, applies the sound state and
 * upgrade prices, and runs the swipe logic while the picker is open. Next it turns a click on a
 * tagged object into one of six button flags and carries out that flag's action for the active
 * screen. Settings changes, purchases and upgrades are copied into a SaveManager component on the
 * same GameObject, and its kaydet flag requests a save. OnGUI draws the coin count, the map strip
 * with its buttons, and a loading overlay.
 */
using UnityEngine;

 [System.Serializable]
public class mainManu : MonoBehaviour {

 /// <summary>
 /// Chooses which string table Update fills: only "English" and "Turkce" are handled, an empty
 /// value is reset to "English", and any other value skips both the strings and the label layout.
 /// </summary>
 public string dil="English";

 public string marketString;
 public string baslaString;
 public string yapimcilarString;
 public string cikisString;
 public string geriString;
 public string ayarlarString;

 /// <summary>
 /// Expected values are "Yuksek", "Orta" and "Dusuk". A settings click cycles them Yuksek, Dusuk,
 /// Orta, Yuksek, applying quality levels 0, 1 and 2 in that order.
 /// </summary>
 public string kaliteDuzeyi;
 public string kaliteDuzeyiString;
 public string sesString;
 public string kaliteString;
 public string dilString;
 public string yuksekSkoreString;
 public string skor;

 public string agirCekimSatinAlString;
 public string extraCanSatinAlString;
 public string altinString;
 public string mutluOlString;
 public string upgradeAgirCekimString;
 public string upgradeMutluOlString;
 public string yakinlikSeviyesiString;
 public string yakinlikSeviyesi2String;

 public string creditsString;
 public string seciliBolumString;
 public string bolum1String;
 public string bolum2String;
 public string bolum3String;
 public string hizString;

 /// <summary>
 /// Scale from an 800x480 reference layout, recomputed in every OnGUI. At 1600x960 both are 2, so a
 /// button placed at x=60 is drawn at x=120.
 /// </summary>
 public float ekranBoyutXCarpani;
 public float ekranBoyutYCarpani;

 /// <summary>
 /// True while the map picker is open. Clicks on the 3D labels are ignored and the swipe logic runs
 /// only in this state.
 /// </summary>
 public bool tursec;
 public bool yapimcilar;
 public bool ayarlar;
 public bool yuksekSkor;
 public bool market;
 public bool ses=true;

 /// <summary>
 /// Coin balance. Every purchase checks the price against this value before subtracting it.
 /// </summary>
 public int altin;
 public int agirCekimFiyati=500;
 public int agirCekimSayisi;
 public int extraCanFiyati=500;
 public int extraCanSayisi;
 public int mutluOlFiyati=500;
 public int mutluOlSayisi;
 public int upgradeAgirCekimSeviyesi;
 /// <summary>
 /// Overwritten every Update from the level-based price table, so any value set in the inspector is
 /// not kept.
 /// </summary>
 public int upgradeAgirCekimFiyati;
 public int upgradeMutluOlSeviyesi;
 public int upgradeMutluOlFiyati;
 /// <summary>
 /// Speed multiplier cycled by the picker button through 1, 1.5, 2 and 2.5. These are exact in
 /// float, so the equality tests match, but any other starting value is never changed by the
 /// button.
 /// </summary>
 public float hizSeviyesi=1;

 public GameObject camGO;
 /// <summary>
 /// Zoom setting with the values "Yakin", "Orta" and "Uzak", cycled by the fourth settings button.
 /// </summary>
 public string yakinlikSeviyesi="Orta";

 /// <summary>
 /// Local copies of the five saved high scores, refreshed from SaveManager on each high-score
 /// click.
 /// </summary>
 public int hS1,hS2,hS3,hS4,hS5;

 public GUISkin guiSkin;
 public Vector2 StartPos;
 /// <summary>
 /// Finger id of the touch that drives the current swipe, or -1 when no finger is tracked. The
 /// snapping animation runs only at -1.
 /// </summary>
 public int SwipeID=-1;
 public float minMovement = 40; 
 /// <summary>
 /// Only x is used: the horizontal pixel offset of the map strip. Map n is at rest when x equals
 /// (n-1) times minus Screen.width.
 /// </summary>
 public Vector2 deltaPos;

 /// <summary>
 /// secilenHarita is the 1-based map number. secenek chooses the animation after release: 0 slides
 /// to the next map, 1 returns to the current one, 2 slides to the previous one, and -1 means idle.
 /// </summary>
 public int secilenHarita=1, secenek=1;
 public Texture[] haritaTex;
 public Texture karanlik;
 public bool tursecAktif;

 /// <summary>
 /// The six label objects, found by name in Start. On every screen, the label at index i names the
 /// action that the buton i handler below performs there.
 /// </summary>
 public GameObject[] texts;
 /// <summary>
 /// Each flag is set by a click in this Update and then handled and cleared further down in the
 /// same Update.
 /// </summary>
 public bool buton0;
 public bool buton1;
 public bool buton2;
 public bool buton3;
 public bool buton4;
 public bool buton5;

 public bool mainMenu=true;
 public bool store;
 public bool highScore;
 public bool settings;
 public bool credits;
 public bool start;

 /// <summary>
 /// Mutually exclusive flags for what kayanYazi shows. The text scrolls only while exactly one of
 /// them is set.
 /// </summary>
 public bool highScoreBaslat;
 public bool creditsBaslat;
 public GameObject kayanYazi;
 /// <summary>
 /// Start position the scrolling text jumps back to whenever it switches between high scores and
 /// credits.
 /// </summary>
 public Vector3 kayanYaziPosSifir=new Vector3(450,0,500);

 public GameObject menuisik;
 /// <summary>
 /// Its first two material slots show the sound state: matYesil when sound is on, matKirmizi when
 /// it is off.
 /// </summary>
 public GameObject menuisikic;
 public Material matYesil;
 public Material matKirmizi;

 /// <summary>
 /// Mirrors Application.isLoadingLevel every Update, and OnGUI draws loadingTex full screen while
 /// it is set.
 /// </summary>
 public bool loading;
 public Texture loadingTex;

	/// <summary>
	/// Finds the six labels and the camera by name. Update dereferences each entry every frame, so
	/// all of these objects must exist in the scene.
	/// </summary>
	public virtual void Start () {
	    texts= new GameObject[6];
	    texts[0]=GameObject.Find("text0");
	    texts[1]=GameObject.Find("text1");
	    texts[2]=GameObject.Find("text2");
	    texts[3]=GameObject.Find("text3");
	    texts[4]=GameObject.Find("text4");
	    texts[5]=GameObject.Find("text5");
	    camGO=GameObject.Find("Main Camera");

	}
	/// <summary>
	/// Rebuilds the strings, then the layout, then handles input. Because the strings come first, a
	/// change made by a click this frame (language, counts, levels) shows on the labels only from
	/// the next frame.
	/// </summary>
	public virtual void Update () {

	 if (dil == System.String.Empty) dil = "English";

	 if (dil == "English")
	 {
		  // An unrecognised quality value leaves kaliteDuzeyiString as it was.
		  if (kaliteDuzeyi=="Yuksek") kaliteDuzeyiString="High"; else if (kaliteDuzeyi=="Dusuk") kaliteDuzeyiString="Low"; else if(kaliteDuzeyi=="Orta")kaliteDuzeyiString="Medium";
	         baslaString="Start!";
	         yapimcilarString="Credits";
	         cikisString="Exit";
	         geriString="Back";
	         ayarlarString="Setting";

	         sesString="Sound";
	         kaliteString="Quality : ";
	         dilString="Language : ";
	         yuksekSkoreString="High Scores";
		 skor="Score";
		     marketString="Shop";
	         // Built every frame with the current price and count, so a purchase shows on the
	         // label from the next frame.
	         agirCekimSatinAlString="Buy Slow Motion :"+agirCekimFiyati+"\n You Have :"+agirCekimSayisi; 
		 extraCanSatinAlString="Buy Extra Life :"+extraCanFiyati+"\n You Have :"+extraCanSayisi;
		     altinString="Coins : ";
		 mutluOlString="Buy Be Happy:"+mutluOlFiyati+"\n You Have :"+mutluOlSayisi;
		 yakinlikSeviyesiString="Zoom : ";

		 creditsString="- MAPLE STUDIO -\nDirect to Traffic\n\nProgrammer\nAlex CARTER\n\nDesigner\nSam RIVERS\n\nSPECIAL THANKS FOR SUPPORT\nJordan BLAKE\nCasey MORGAN\nRiley QUINN\nTaylor REED\n\nSOUNDTRACK\nDuckface Zombies - Mr. Pepperspray\n\nALL RiGHTS RESERVED"; 
	     bolum1String="Description :\n 1 Junction\n Normal map";
	     bolum2String="Description :\n 4 Junction\n Harder map";
	     bolum3String="Description :\n 4 Junction\n Harder map\n Straight road";

	     hizString="Speed : x";

	     if (yakinlikSeviyesi=="Yakin") yakinlikSeviyesi2String="Near"; else if (yakinlikSeviyesi=="Orta")yakinlikSeviyesi2String="Medium"; else if	(yakinlikSeviyesi=="Uzak")yakinlikSeviyesi2String="Far";

	     // Below level 5 the label shows the price and level; at level 5 or above it shows the
	     // finished text. The price comes from the table further down, so it can lag the level by
	     // one frame.
	     if (upgradeAgirCekimSeviyesi<5) upgradeAgirCekimString="Upgrade Slow Motion :"+upgradeAgirCekimFiyati+"\n Level :"+upgradeAgirCekimSeviyesi ; else upgradeAgirCekimString="Slow Motion is Done";
	     if (upgradeMutluOlSeviyesi<5) upgradeMutluOlString="Upgrade Be Happy :"+upgradeMutluOlFiyati+"\n Level :"+upgradeMutluOlSeviyesi ; else upgradeMutluOlString="Be Happy is Done";

	     // The SaveManager component receives the language every frame, so a toggle from buton2 is picked
	     // up on the next frame.
	     gameObject.GetComponent<SaveManager>().dil=dil;



	     // The screens are checked in the order store, main menu, settings, so if several flags
	     // were set the store would win. With none set, the labels keep their last layout.
	     if (store)
		 {
		 menuisik.active=false;

		          // The loop stops before the last label, so the Back text keeps the position and
		          // size from the previous screen. Labels 0 to 4 go to y = 29, 25, 21, 17, 13 at z
		          // = 521.5 with font size 10.
		          for (int i=0;i<texts.Length-1;i++)
		          {        float g=521.5f;
			           // transform.position returns a Vector3 struct, so a copy is changed and
			           // assigned back. Setting a field on the returned value alone would not move
			           // the object.
			           Vector3 pos=texts[i].transform.position;
			           pos.z=g;
			           texts[i].transform.position=pos;
		           
		           
			           int a=29-i*4;
			           Vector3 pos2=texts[i].transform.position;
			           pos2.y=a;
			           texts[i].transform.position=pos2;

		           

		           texts[i].GetComponent<TextMesh>().fontSize=10;
		          }
	              texts[0].GetComponent<TextMesh>().text=agirCekimSatinAlString;
	              texts[1].GetComponent<TextMesh>().text=mutluOlString;
	              texts[2].GetComponent<TextMesh>().text=extraCanSatinAlString;
	              texts[3].GetComponent<TextMesh>().text=upgradeAgirCekimString;
	              texts[4].GetComponent<TextMesh>().text=upgradeMutluOlString;
		          texts[5].GetComponent<TextMesh>().text=geriString;


		 }



	    

	     else if (mainMenu)
		 {

		menuisik.active=false;

	              // All six labels go to z = 523.5 with y = 28.5 - 4i, which gives 28.5 down to
	              // 8.5, and font size 14.
	              for (int i=0;i<texts.Length;i++)
		      {
		           float g=523.5f;
			   Vector3 pos=texts[i].transform.position;
			   pos.z=g;
			   texts[i].transform.position=pos;

		           float a=28.5f-i*4;
			   Vector3 pos2=texts[i].transform.position;
			   pos2.y=a;
			   texts[i].transform.position=pos2;
		    
	         
		           texts[i].GetComponent<TextMesh>().fontSize=14;
		      }

	              texts[0].GetComponent<TextMesh>().text=baslaString;
		      texts[1].GetComponent<TextMesh>().text=marketString;
		      texts[2].GetComponent<TextMesh>().text=yuksekSkoreString;
		      texts[3].GetComponent<TextMesh>().text=ayarlarString;
		      texts[4].GetComponent<TextMesh>().text=yapimcilarString;
		      texts[5].GetComponent<TextMesh>().text=cikisString;

		 }
		 else if (settings)
		 {

		// Only the settings screen shows this object. The other screens hide it every frame.
		menuisik.active=true;

	              for (int i=0;i<texts.Length;i++) 
		      {
		           float g=523.5f;
			   Vector3 pos=texts[i].transform.position;
			   pos.z=g;
			   texts[i].transform.position=pos;


		           float a=28.5f-i*4;
			   Vector3 pos2=texts[i].transform.position;
			   pos2.y=a;
			   texts[i].transform.position=pos2;


			   texts[i].GetComponent<TextMesh>().fontSize=14;
		      }
	              texts[0].GetComponent<TextMesh>().text=sesString;
 	              texts[1].GetComponent<TextMesh>().text=kaliteString+kaliteDuzeyiString;
	              texts[2].GetComponent<TextMesh>().text=dilString+dil;
	              texts[3].GetComponent<TextMesh>().text=yakinlikSeviyesiString+yakinlikSeviyesi2String;
	              // The fifth settings slot is blank, and a click on buton4 in settings only
	              // clears the flag.
	              texts[4].GetComponent<TextMesh>().text=System.String.Empty;
		      texts[5].GetComponent<TextMesh>().text=geriString;

		 

		 }


	 }else if (dil=="Turkce")
	 {

		  // Mirrors the English branch line for line with Turkish text. Any change to layout or
		  // label order must be made in both branches.
		  if (kaliteDuzeyi=="Yuksek") kaliteDuzeyiString="Yuksek"; else if (kaliteDuzeyi=="Dusuk") kaliteDuzeyiString="Dusuk"; else if(kaliteDuzeyi=="Orta")kaliteDuzeyiString="Orta";
	         baslaString="Başla!";
	         yapimcilarString="Yapımcılar";
	         cikisString="Çıkış";
	         geriString="Geri Dön";
	         ayarlarString="Ayarlar";

	         sesString="Ses";
	         kaliteString="Kalite : ";
	         dilString="Dil : ";
	         yuksekSkoreString="Yüksek Skorlar";
		 skor="Skor";
		 marketString="Market";
	         agirCekimSatinAlString="Agır Çekim Satın Al :"+agirCekimFiyati+"\n Şu Kadara Sahipsin :"+agirCekimSayisi; 
		 altinString="Para : ";

		     extraCanSatinAlString="Ekstra Can Satın Al :"+extraCanFiyati+"\n Şu Kadara Sahipsin :"+extraCanSayisi;
		     mutluOlString="Mutlu Ol Satın Al :"+mutluOlFiyati+"\n Şu Kadara Sahipsin :"+mutluOlSayisi;
		     yakinlikSeviyesiString="Yakınlık Seviyesi : ";
	     creditsString="- MAPLE STUDIO -\nDirect to Traffic\nProgramcı\nAlex CARTER\n\nTasarımcı\nSam RIVERS\n\nDESTEK iÇiN TEŞEKKÜRLER\nJordan BLAKE\nCasey MORGAN\nRiley QUINN\nTaylor REED\n\nMÜZiK\nDuckface Zombies - Mr. Pepperspray\n\nTÜM HAKLARı SAKLıDıR"; 
	     bolum1String="Açıklama :\n 1 Kavşak\n Normal harita";
	     bolum2String="Açıklama :\n 4 Kavşak\n Daha zor harita";
	     bolum3String="Açıklama :\n 4 Kavşak\n Daha zor harita\n Düz Yol";

	     hizString="Hiz : x";

	     if (yakinlikSeviyesi=="Yakin") yakinlikSeviyesi2String="Yakin"; else if (yakinlikSeviyesi=="Orta")yakinlikSeviyesi2String="Orta"; else if	(yakinlikSeviyesi=="Uzak")yakinlikSeviyesi2String="Uzak";
	     
	     if (upgradeAgirCekimSeviyesi<5) upgradeAgirCekimString="Agir Cekim'i Gelistir :"+upgradeAgirCekimFiyati+"\n Seviye :"+upgradeAgirCekimSeviyesi ; else upgradeAgirCekimString="Agir Cekim Son Seviyede";
	     if (upgradeMutluOlSeviyesi<5) upgradeMutluOlString="Mutlu Ol'u Gelistir :"+upgradeMutluOlFiyati+"\n Seviye :"+upgradeMutluOlSeviyesi ; else upgradeMutluOlString="Mutlu Ol Son Seviye";

	     gameObject.GetComponent<SaveManager>().dil=dil;



	     if (store)
		 {
		 menuisik.active=false;

		          for (int i=0;i<texts.Length-1;i++)
		          {        float g=521.5f;
			           Vector3 pos=texts[i].transform.position;
			           pos.z=g;
			           texts[i].transform.position=pos;


		           


			           int a=29-i*4;
			           Vector3 pos2=texts[i].transform.position;
			           pos2.y=a;
			           texts[i].transform.position=pos2;

		           

		           texts[i].GetComponent<TextMesh>().fontSize=10;
		          }
	              texts[0].GetComponent<TextMesh>().text=agirCekimSatinAlString;
	              texts[1].GetComponent<TextMesh>().text=mutluOlString;
	              texts[2].GetComponent<TextMesh>().text=extraCanSatinAlString;
	              texts[3].GetComponent<TextMesh>().text=upgradeAgirCekimString;
	              texts[4].GetComponent<TextMesh>().text=upgradeMutluOlString;
		          texts[5].GetComponent<TextMesh>().text=geriString;


		 }



	    

	     else if (mainMenu)
		 {
	              
		menuisik.active=false;

	              for (int i=0;i<texts.Length;i++)
		      {
		           float g=523.5f;
			   Vector3 pos=texts[i].transform.position;
			   pos.z=g;
			   texts[i].transform.position=pos;


		           float a=28.5f-i*4;
			   Vector3 pos2=texts[i].transform.position;
			   pos2.y=a;
			   texts[i].transform.position=pos2;


		           texts[i].GetComponent<TextMesh>().fontSize=14;
		      }

	              texts[0].GetComponent<TextMesh>().text=baslaString;
		      texts[1].GetComponent<TextMesh>().text=marketString;
		      texts[2].GetComponent<TextMesh>().text=yuksekSkoreString;
		      texts[3].GetComponent<TextMesh>().text=ayarlarString;
		      texts[4].GetComponent<TextMesh>().text=yapimcilarString;
		      texts[5].GetComponent<TextMesh>().text=cikisString;


		 }
		 else if (settings)
		 {
		  menuisik.active=true;

	              for (int i=0;i<texts.Length;i++) 
		      {
		           float g=523.5f;
			   Vector3 pos=texts[i].transform.position;
			   pos.z=g;
			   texts[i].transform.position=pos;

		           

			   float a=28.5f-i*4;
			   Vector3 pos2=texts[i].transform.position;
			   pos2.y=a;
			   texts[i].transform.position=pos2;

			   
	              
		           texts[i].GetComponent<TextMesh>().fontSize=14;
		      }
		      texts[0].GetComponent<TextMesh>().text=sesString;
	              texts[1].GetComponent<TextMesh>().text=kaliteString+kaliteDuzeyiString;
	              texts[2].GetComponent<TextMesh>().text=dilString+dil;
	              texts[3].GetComponent<TextMesh>().text=yakinlikSeviyesiString+yakinlikSeviyesi2String;
	              texts[4].GetComponent<TextMesh>().text=System.String.Empty;
		      texts[5].GetComponent<TextMesh>().text=geriString;
	

		 }

	 }
	      // Renderer.sharedMaterials returns a copy of the array without cloning the materials, so the
	      // array is assigned back for the colour change to show. Slots 0 and 1 must exist on menuisikic.
	      Material[] mats = menuisikic.renderer.sharedMaterials;

		 // Applied every frame, so the camera's audio mute and the indicator colour always follow
		 // ses, including right after a toggle or a load.
		 if (ses)
		 {
		      camGO.audio.mute=false;
			    mats[0]=matYesil;
				mats[1]=matYesil;
		               menuisikic.renderer.materials=mats;


		 }else if(!ses)
		 {
		 
			 camGO.audio.mute=true;

			    mats[0]=matKirmizi;
				mats[1]=matKirmizi;
			    menuisikic.renderer.materials=mats;
		 }


	     // Price table by level: 0 costs 250, 1 costs 500, 2 costs 1000, 3 costs 2500, 4 costs
	     // 10000 and 5 costs 0. A level outside 0 to 5 keeps the previous price.
	     if (upgradeMutluOlSeviyesi==0) upgradeMutluOlFiyati=250; else
	     if (upgradeMutluOlSeviyesi==1) upgradeMutluOlFiyati=500; else
	     if (upgradeMutluOlSeviyesi==2) upgradeMutluOlFiyati=1000; else
	     if (upgradeMutluOlSeviyesi==3) upgradeMutluOlFiyati=2500; else
	     if (upgradeMutluOlSeviyesi==4) upgradeMutluOlFiyati=10000; else
	     if (upgradeMutluOlSeviyesi==5) upgradeMutluOlFiyati=0;
	     

	     if (upgradeAgirCekimSeviyesi==0) upgradeAgirCekimFiyati=250; else
	     if (upgradeAgirCekimSeviyesi==1) upgradeAgirCekimFiyati=500; else
	     if (upgradeAgirCekimSeviyesi==2) upgradeAgirCekimFiyati=1000; else
	     if (upgradeAgirCekimSeviyesi==3) upgradeAgirCekimFiyati=2500; else
	     if (upgradeAgirCekimSeviyesi==4) upgradeAgirCekimFiyati=10000; else
	     if (upgradeAgirCekimSeviyesi==5) upgradeAgirCekimFiyati=0;



		    // Swipe tracking and snapping for the map strip. It runs only while the picker is
		    // open.
		    if (tursec)
		    {

			/////////Swipe///////////////
			Vector2 MovePos;
			// Only a touch that begins while no finger is tracked is claimed. Later fingers are
			// ignored until the tracked one ends or is cancelled.
			foreach (Touch TempTouch in Input.touches)
			{
				 MovePos = TempTouch.position;
				 
					       if (TempTouch.phase == TouchPhase.Began && SwipeID == -1)
					       {
						       SwipeID = TempTouch.fingerId;
						       StartPos = MovePos;
					       }
					       else if (TempTouch.fingerId == SwipeID)
					       {

				  Vector2 SwipeAreaRaw = MovePos-StartPos;
					      
						 // When the tracked finger ends or is cancelled, SwipeID returns to -1,
						 // which hands control to the snapping code below. deltaPos is still
						 // updated once from that last touch.
						 if (TempTouch.phase == TouchPhase.Moved && SwipeAreaRaw.magnitude > minMovement)
						  {

						  }else if (TempTouch.phase == TouchPhase.Ended || TempTouch.phase == TouchPhase.Canceled)
						  SwipeID = -1;
					      

                                             // Resting offset of the current map plus the drag
                                             // distance. Example: width 800, map 2, finger moved
                                             // from x 500 to 300: 300 - 800 - 500 = -1000, which
                                             // is the rest position -800 shifted 200 px left.
                                             deltaPos.x=TempTouch.position.x+(secilenHarita-1)*-Screen.width-StartPos.x;


					       }



			}
			

		

			//*********Swipe***********


			/////// Mobil Swipe Control/////////////

	if (SwipeID==-1)
	{



		 // While the finger is down, the branches after this block set secenek from the drag
		 // relative to the current rest. A drag of half a screen or more to the right gives 2 (or
		 // 1 on the first map), half a screen or more to the left gives 0 (or 1 on the last map),
		 // and anything shorter gives 1. Example: -1000 + 800 = -200, which is shorter than -400,
		 // so the strip slides back.
		 if (secenek==0)
		 {
				// Moves 20 px per frame toward the next map's rest. Within 20 px it snaps there
				// and increments secilenHarita, which makes this position the new map's own rest.
				if (deltaPos.x<-20+secilenHarita*-Screen.width)deltaPos.x=deltaPos.x+20; else if (deltaPos.x>20+secilenHarita*-Screen.width) deltaPos.x=deltaPos.x-20; else 
				{
					deltaPos.x=secilenHarita*-Screen.width;
					secilenHaritaArttir();
				}
	      }else if (secenek==1)
	      {
				// Eases back 20 px per frame to the current map's rest and then stays there,
				// because secenek remains 1.
				if (deltaPos.x<-20+(secilenHarita-1)*-Screen.width) deltaPos.x=deltaPos.x+20; else if (deltaPos.x>20+(secilenHarita-1)*-Screen.width) deltaPos.x=deltaPos.x-20; else deltaPos.x=(secilenHarita-1)*-Screen.width;

		   
	      }else if (secenek==2)
	      {
				// Same as the forward case but toward the previous map. After the decrement, the
				// snapped position is the rest of the new secilenHarita.
				if (deltaPos.x<-20+(secilenHarita-2)*-Screen.width) deltaPos.x=deltaPos.x+20; else if (deltaPos.x>20+(secilenHarita-2)*-Screen.width) deltaPos.x=deltaPos.x-20; else  
				{
					deltaPos.x=(secilenHarita-2)*-Screen.width;
					secilenHaritaAzalt();
				}

		   
	      }

	}
	  else if (deltaPos.x+(secilenHarita-1)*Screen.width>0 && deltaPos.x+(secilenHarita-1)*Screen.width>=Screen.width/2) if (secilenHarita!=1) secenek=2; else secenek=1;
	  else if (deltaPos.x+(secilenHarita-1)*Screen.width<0 && deltaPos.x+(secilenHarita-1)*Screen.width<=-Screen.width/2) if (secilenHarita!=haritaTex.Length)secenek=0; else secenek=1;
	  else if (deltaPos.x+(secilenHarita-1)*Screen.width>0 && deltaPos.x+(secilenHarita-1)*Screen.width<Screen.width/2) secenek=1;
	  else if (deltaPos.x+(secilenHarita-1)*Screen.width<0 && deltaPos.x+(secilenHarita-1)*Screen.width>-Screen.width/2) secenek=1;


		    }

	 		// Uses the mouse position for the ray. Camera.main needs a camera tagged MainCamera in
	 		// the scene.
	 		Ray iPhoneTouchPos = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			RaycastHit Hit;
		


	      // A click is only registered on an object within 200 units of the camera whose tag is
	      // buton0 to buton5, and not while the map picker covers them. The flag set here is handled
	      // further down in the same Update.
	      if (!tursec && Physics.Raycast(iPhoneTouchPos, out Hit, 200)) {


			   // A flag is set only on the frame the left mouse button goes down while over an
			   // object with that tag. Holding the button does not repeat the action.
			   if(Hit.transform.gameObject.tag == "buton0") {
		
				        if (Input.GetKeyDown(KeyCode.Mouse0))
				 {
				 
				         if(!buton0) buton0=true; 



				 }



			}else if(Hit.transform.gameObject.tag == "buton1") {

				        if (Input.GetKeyDown(KeyCode.Mouse0))
				 {
				     
				        if(!buton1) buton1=true;
				 }

			}else if(Hit.transform.gameObject.tag == "buton2") {
	
				     if (Input.GetKeyDown(KeyCode.Mouse0))
				      {

				 	 if(!buton2) buton2=true; }
				
			}else if(Hit.transform.gameObject.tag == "buton3") {

		              
				   
				      if (Input.GetKeyDown(KeyCode.Mouse0))
				      {


					  if(!buton3) buton3=true;

				      }	


			}else if(Hit.transform.gameObject.tag == "buton4") {

		               
				   
				   
				      if (Input.GetKeyDown(KeyCode.Mouse0))
				      {
				 	 if(!buton4) buton4=true;

				      }


			

			}else if(Hit.transform.gameObject.tag == "buton5") {

			     
				        if (Input.GetKeyDown(KeyCode.Mouse0))
			     {

				      

				     if(!buton5) buton5=true;

				 }
		}	

		}



		   /// <summary>
		   /// buton0
		   /// </summary>
		   if (buton0)  
		   {

		   // mainMenu stays true while tursec is on, so the main-menu texts keep their layout under
		   // the map picker; the raycast above ignores them until the picker closes.
		   if (mainMenu) {  tursec=true;     buton0=false;}	else
		   if (settings)
		   {

		   	  // Toggles the sound flag and its saved copy. Mute and the indicator colour change at
		   	  // the top of the next Update.
		   	  if (!ses)
		   	  {
				   gameObject.GetComponent<SaveManager>().ses=true;
		   		   ses=true;
		   		
		  		} else if (ses==true)
		   		 {
				   gameObject.GetComponent<SaveManager>().ses=false;
		   		   ses=false;
		   		
		   		}

		    buton0=false;
		   }else if (store)
		     {
				   // Coins are compared before subtracting, so altin never goes below zero through
				   // a purchase. The SaveManager component gets the same increment and the new coin total,
				   // so its saved state follows the in-memory values.
				   if (altin>=agirCekimFiyati)
				   {
					   altin-=agirCekimFiyati;
		    
					   agirCekimSayisi++;

					   gameObject.GetComponent<SaveManager>().agirCekimSayisi+=1;
					   gameObject.GetComponent<SaveManager>().altin=altin;

				   }
		    buton0=false;
		       }

		   }
		   /// <summary>
		   /// buton1
		   /// </summary>
		   if (buton1) 
		   {
		   if (mainMenu)
		   {
		  	
		 	store=true;
		 	 mainMenu=false;
		 	 buton1=false;



		   }else if (settings)
		   {
		               // An unrecognised quality value matches no branch, so the quality level
		               // stays as it was, but the flag is still cleared.
		               if (kaliteDuzeyi=="Yuksek")
		   		{
					   kaliteDuzeyi="Dusuk";			
					   QualitySettings.SetQualityLevel(0,true);
					   gameObject.GetComponent<SaveManager>().kaliteDuzeyi=kaliteDuzeyi;
				} else if(kaliteDuzeyi=="Dusuk")
				{
					   kaliteDuzeyi="Orta";			
					   QualitySettings.SetQualityLevel(1,true);
					   gameObject.GetComponent<SaveManager>().kaliteDuzeyi=kaliteDuzeyi;
				} else if(kaliteDuzeyi=="Orta")
				{
					   kaliteDuzeyi="Yuksek";			
					   QualitySettings.SetQualityLevel(2,true);
					   gameObject.GetComponent<SaveManager>().kaliteDuzeyi=kaliteDuzeyi;
				}

		   

		 buton1=false;	
		   }else if (store)
		   {
		  	   // Same pattern as the slow-motion purchase: check the price, subtract it, count one
		  	   // more, and copy the count and balance into SaveManager.
		  	   if (altin>=mutluOlFiyati)
		   	   {
			   	 altin-=mutluOlFiyati;
		    
		   	       	 mutluOlSayisi++;


			   	 gameObject.GetComponent<SaveManager>().mutluOlSayisi+=1;
			   	 gameObject.GetComponent<SaveManager>().altin=altin;

		    	   }
		  buton1=false;
		   }
		   }
		   /// <summary>
		   /// buton2
		   /// </summary>
		   if (buton2)
		   {
		   // Copies the five saved scores on every click and rebuilds the scroller text. The
		   // position resets only if high scores were not already scrolling, so a repeated click
		   // refreshes the text without restarting the scroll.
		   if (mainMenu)
			   {
		
		     hS1=gameObject.GetComponent<SaveManager>().HighScore1;
		     hS2=gameObject.GetComponent<SaveManager>().HighScore2;
		     hS3=gameObject.GetComponent<SaveManager>().HighScore3;
		     hS4=gameObject.GetComponent<SaveManager>().HighScore4;
		     hS5=gameObject.GetComponent<SaveManager>().HighScore5;
	     	     kayanYazi.GetComponent<TextMesh>().text=yuksekSkoreString+"\n"+"1. "+hS1+"\n"+"2. "+hS2+"\n"+"3. "+hS3+"\n"+"4. "+hS4+"\n"+"5. "+hS5;
		     if (!highScoreBaslat)
		     {
			highScoreBaslat=true;
			 creditsBaslat=false;
			 kayanYazi.transform.position=kayanYaziPosSifir;

		     }

		   

			 buton2=false;


		   }else if (settings)
		   {
			     // Only toggles between the two handled languages. The labels switch on the next
			     // frame, when Update fills the strings for the new value.
			     if (dil=="Turkce")
		   		{
		 			 dil="English";
					 

		   		} else if (dil=="English")
		   		{
		 			 dil="Turkce";
					  
				 }

		
		 buton2=false;
		   }else if (store)
		   {
		  	   if (altin>=extraCanFiyati)
		   	   {
			   	 altin-=extraCanFiyati;
		    
		   	       	 extraCanSayisi++;


			  	gameObject.GetComponent<SaveManager>().extraCanSayisi+=1;
			   	gameObject.GetComponent<SaveManager>().altin=altin;
		    	   }
		  buton2=false;
		   }
		   }
		   /// <summary>
		   /// buton3
		   /// </summary>
		   if (buton3)
		   {
		   if (mainMenu)
		   {
		   settings=true;
		    mainMenu=false;
		   buton3=false;
		   }else if (settings)
		   {
		 	 // Cycles Yakin, Orta, Uzak, Yakin and writes the saved copy as well. An unrecognised
		 	 // value stays unchanged.
		 	 if (yakinlikSeviyesi=="Yakin")
		                 {
		 		yakinlikSeviyesi="Orta";
					 gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Orta";
					

		         } else  if(yakinlikSeviyesi=="Orta")
		         {
		 		yakinlikSeviyesi="Uzak";
					 gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Uzak";
					

		         }else  if(yakinlikSeviyesi=="Uzak")
		         {
		 		yakinlikSeviyesi="Yakin";
					 gameObject.GetComponent<SaveManager>().yakinlikSeviyesi = "Yakin";
					
		         }
		
		 buton3=false;
		   }else if (store)
		   {
		  	   // Needs both enough coins and a level below 5. At level 5 the price is 0, but the
		  	   // level check still blocks the purchase, so the flag is cleared with nothing
		  	   // changed.
		  	   if (altin>=upgradeAgirCekimFiyati)
		   	   {
			   		if(upgradeAgirCekimSeviyesi<5) 
			   		 {

			   	 		altin-=upgradeAgirCekimFiyati;
		    
		   	      		  upgradeAgirCekimSeviyesi++;


			   	 	gameObject.GetComponent<SaveManager>().upgradeAgirCekimSeviyesi+=1;
			   	 	gameObject.GetComponent<SaveManager>().altin=altin;


			                }
		    	   }
		   buton3=false;
		   }
		   }
		   /// <summary>
		   /// buton4
		   /// </summary>
		   if (buton4) 
		   {

		   if (mainMenu)
		   {
 	              
		 // Fills the scroller with the credits every click. As with high scores, the position
		 // resets only when switching from the other text.
		 kayanYazi.GetComponent<TextMesh>().text=creditsString;
		     if (!creditsBaslat)
		     {
			highScoreBaslat=false;
			 creditsBaslat=true;
			 kayanYazi.transform.position=kayanYaziPosSifir;

		     }

		   

		  buton4=false;

		   }else if (settings)
		   {
		// The fifth settings slot has no action, so the click is consumed.
		buton4=false;
		   }else if (store)
		   {
		  	   // Same rules as the slow-motion upgrade: enough coins and a level below 5, with the
		  	   // new level and balance mirrored into SaveManager.
		  	   if (altin>=upgradeMutluOlFiyati)
		   	   {
			   		if(upgradeMutluOlSeviyesi<5) 
			   		 {

			   	 		altin-=upgradeMutluOlFiyati;
		    
		   	      		  upgradeMutluOlSeviyesi++;



			   	 	gameObject.GetComponent<SaveManager>().upgradeMutluOlSeviyesi+=1;
			   	 	gameObject.GetComponent<SaveManager>().altin=altin;
	


			   		 }
		    	   }
		   buton4=false;
		   }

		   }

		   /// <summary>
		   /// buton5
		   /// </summary>

		   if (buton5) 
		   {

		   if (mainMenu)
		   {
		    // Setting kaydet asks the SaveManager component to save before quitting. Leaving settings or
		    // the store also sets it, so changes made there are saved.
		    gameObject.GetComponent<SaveManager>().kaydet=true;
		    Application.Quit();
		    buton5=false;

		   }else if (settings || store)
		   {
		  	
		 	
		    gameObject.GetComponent<SaveManager>().kaydet=true;
		    // Clears both sub-screen flags before restoring the main menu, so the layout priority
		    // in Update shows the main screen on the next frame.
		    settings=false;
 		    store=false;
		    mainMenu=true;
		  
		    buton5=false;
		   }	


		   }


		   /// <summary>
		   /// texts
		   /// </summary>

		        if (creditsBaslat && !highScoreBaslat) kayanYazi.transform.Translate(Vector3.up*0.06f);
				// Moves 0.06 units up per frame rather than per second, so the scroll speed
				// depends on the frame rate.
				if (highScoreBaslat && !creditsBaslat) kayanYazi.transform.Translate(Vector3.up*0.06f);
			if (Application.isLoadingLevel) loading=true; else loading=false;

	}
	/// <summary>
	/// Draws the screen-space layer over the 3D menu. Picker buttons are scaled from the 800x480
	/// reference, while the coin and description labels use fixed pixel rectangles.
	/// </summary>
	public virtual void OnGUI () {
	     
	      GUI.skin=guiSkin;
	      
	      float width=Screen.width;
	      float height=Screen.height;
	      ekranBoyutXCarpani=width/800;
	      ekranBoyutYCarpani=height/480;

	      // Fixed pixel rectangle, not scaled by the screen factors, shown on every screen.
	      GUI.Label(new Rect(50,20,200,25),altinString+altin);

		 if (tursec)
		 {
			     // The dark texture sits one screen left of the first map and one right of the
			     // last, so over-dragging past either end shows darkness, not empty space.
			     GUI.DrawTexture (new Rect (deltaPos.x+-1*Screen.width, 0,Screen.width,Screen.height),karanlik);
			      
			      // Maps sit side by side, each one screen wide, shifted by deltaPos.x. Map n is
			      // fully visible when deltaPos.x is (n-1) times minus the width.
			      for (int i=0;i<haritaTex.Length;i++)
				      GUI.DrawTexture (new Rect (deltaPos.x+i*Screen.width, 0,Screen.width,Screen.height),haritaTex[i]);
			      
			      GUI.DrawTexture (new Rect (deltaPos.x+haritaTex.Length*Screen.width, 0,Screen.width,Screen.height),karanlik);
			      
			      // The speed button appears only on maps 2 and 3. Each press moves to the next
			      // step of 1, 1.5, 2, 2.5 and back to 1.
			      if (secilenHarita==2 || secilenHarita==3)if (GUI.Button(new Rect(60*ekranBoyutXCarpani,305*ekranBoyutYCarpani,240*ekranBoyutXCarpani,65*ekranBoyutYCarpani),hizString+hizSeviyesi))
			      {
				       if (hizSeviyesi==1)hizSeviyesi=1.5f; else
				       if (hizSeviyesi==1.5f)hizSeviyesi=2f; else
				       if (hizSeviyesi==2)hizSeviyesi=2.5f; else
				       if (hizSeviyesi==2.5f)hizSeviyesi=1;
				  
			      }
			   
			      GUI.skin.box.fontSize=25;
			      if (GUI.Button(new Rect(60*ekranBoyutXCarpani,380*ekranBoyutYCarpani,240*ekranBoyutXCarpani,65*ekranBoyutYCarpani),baslaString))		                              {
				      
				       gameObject.GetComponent<SaveManager>().hizSeviyesi=hizSeviyesi;
				       // The chosen speed is written to the SaveManager component and flagged for saving
				       // before the level load.
				       gameObject.GetComponent<SaveManager>().kaydet=true;

				       // The map number is used directly as the build index, so maps 1 to
				       // haritaTex.Length must be at those scene indices.
				       Application.LoadLevel(secilenHarita);
			                         
			      }
		
			      // Right-aligned mirror of the start button. At a width of 800, x = 800 - 240 -
			      // 60 = 500.
			      if (GUI.Button(new Rect(Screen.width-240*ekranBoyutXCarpani-60*ekranBoyutXCarpani,380*ekranBoyutYCarpani,240*ekranBoyutXCarpani,65*ekranBoyutYCarpani),geriString))
		              { tursec=false;
				       mainMenu=true;
		                }
			      // Map numbers other than 1 to 3 keep the previous description.
			      if (secilenHarita==1) seciliBolumString=bolum1String; else if(secilenHarita==2) seciliBolumString=bolum2String;else if(secilenHarita==3) seciliBolumString=bolum3String;
		          
			      
				GUI.Label(new Rect(20,20,150,100),seciliBolumString);



		}

		// Drawn last, so the loading texture covers everything else in OnGUI.
		if (loading)GUI.DrawTexture (new Rect (0,0,Screen.width,Screen.height),loadingTex);

	}

	/// <summary>
	/// Called after deltaPos has been set to the old index times minus the width, which equals the
	/// rest of the incremented map. Setting secenek to -1 stops the snapping until the next swipe
	/// chooses again.
	/// </summary>
	public virtual void secilenHaritaArttir () {

		secilenHarita++;
		secenek=-1;
	}
	/// <summary>
	/// Counterpart of the forward step. deltaPos already sits at the rest of the decremented map,
	/// and secenek -1 leaves the strip idle.
	/// </summary>
	public virtual void secilenHaritaAzalt () {
		
		secilenHarita--;
		secenek=-1;

	}

}
