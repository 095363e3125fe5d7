/*
 * Keeps the player's coins, item counts, upgrade levels, five high scores and settings in public
 * fields, and saves or loads them as one XML file under Unity's persistent data path. Awake notes
 * whether the file exists and fills defaults. Each OnGUI call then acts on two flags: kaydet saves
 * and yukle loads. A save may first place sonPuan in the score table, then copies the fields into
 * myData, serializes it into _data and writes _data to disk. A load reads the file into _data,
 * deserializes it back into the fields and passes values on to the mainManu or aracolustur
 * component.
 */
using UnityEngine;
using System.IO;
using System.Xml;
using System;
using System.Xml.Serialization;
using System.Text;

[Serializable]
public class SaveManager : MonoBehaviour {
	
	public bool kayitvar;
	
	public int  altin;
	public int agirCekimSayisi;
	public int  extraCanSayisi;
	public int  mutluOlSayisi;
	
	
	public int upgradeAgirCekimSeviyesi;
	public int upgradeMutluOlSeviyesi;
	
	
	public GameObject camGO;

	public int HighScore1;
	public int HighScore2;
	public int HighScore3;
	public int HighScore4;
	public int HighScore5;
	
	public string dil;
	
	public bool ses=true;

	public string kaliteDuzeyi;
	
	public string yakinlikSeviyesi;
	
	public float  hizSeviyesi;

	public bool kaydet;
	public bool yukle = true;
	public int	sonPuan;
	public bool puanYaz;
	
	/// <summary>
	/// Only the file name has a value here; _FileLocation is set in Awake, so the file methods
	/// depend on Awake having run first.
	/// </summary>
	private string _FileLocation,_FileName = "System.xml";

    UserData myData;
	
	
	/// <summary>
	/// Holds the XML text between the serializer and the file methods, in both directions.
	/// </summary>
	string _data = null;
	
	public void  Awake(){
		
		camGO = GameObject.Find("Main Camera");
		_FileLocation = Application.persistentDataPath;
		
	    FileInfo t = new FileInfo(_FileLocation + "/" + _FileName);	
		
		if(t.Exists)
		{
			kayitvar=true;
			Debug.Log("kayit var");
		}
		else
		{
			kayitvar=false;
			Debug.Log("kayit yok");
		}
		
		myData = new UserData();
		
		// An empty setting gets a default before any save can write it out.
		if (kaliteDuzeyi == string.Empty){
			kaliteDuzeyi = "Orta";
		}
		
		if (dil == string.Empty){
			dil = "English";
		}
	}
	
	public void  Update(){
	}
	
	public void  OnGUI(){
			//sadece ilk defa bu level a girildiðinde xmlLoad eðer yok ise create edilmeli.
				if(kayitvar==false)
				{
					kaydet=true;
					kayitvar=true;
				}
			
			
			if (dil == string.Empty){
				dil = "English";
			}
			
			if (yakinlikSeviyesi == string.Empty){
				yakinlikSeviyesi = "Orta";
			}
			
			
			//Save ------------
			
			if(kaydet==true)
			{
				// Scores are only ranked outside the main menu.
				if(Application.loadedLevelName!="mainmenu")
				{
					if(puanYaz==true)
					{
					// Scores are checked from the top down and each lower entry shifts one place.
					// For example, with 100, 80, 60, 40, 20 and sonPuan 70, the first match is
					// HighScore3: the table becomes 100, 80, 70, 60, 40. With >=, a tie goes above
					// the equal score.
					if(sonPuan>=HighScore1)
					{
						HighScore5=HighScore4;
						HighScore4=HighScore3;
						HighScore3=HighScore2;
						HighScore2=HighScore1;
						HighScore1=sonPuan;
						// Clearing puanYaz stops the same score from being inserted twice. A score
						// below all five leaves the table unchanged.
						puanYaz=false;
					}
					else if(sonPuan>=HighScore2)
					{
						HighScore5=HighScore4;
						HighScore4=HighScore3;
						HighScore3=HighScore2;
						HighScore2=sonPuan;
						puanYaz=false;
					}
					else if(sonPuan>=HighScore3)
					{
						HighScore5=HighScore4;
						HighScore4=HighScore3;
						HighScore3=sonPuan;
						puanYaz=false;
					}
					else if(sonPuan>=HighScore4)
					{
						HighScore5=HighScore4;
						HighScore4=sonPuan;
						puanYaz=false;
					}
					else if(sonPuan>=HighScore5)
					{
						HighScore5=sonPuan;
						puanYaz=false;
					}
					}
				
				}
				
				myData._iUser.altin=altin;
				myData._iUser.agirCekimSayisi =agirCekimSayisi;
				myData._iUser.extraCanSayisi =extraCanSayisi;
				myData._iUser.mutluOlSayisi  =mutluOlSayisi;
				
				myData._iUser.hS1=HighScore1;
				myData._iUser.hS2=HighScore2;
				myData._iUser.hS3=HighScore3;
				myData._iUser.hS4=HighScore4;
				myData._iUser.hS5=HighScore5;
				myData._iUser.dil=dil;
				
				myData._iUser.ses=ses;
				
				myData._iUser.kaliteDuzeyi=kaliteDuzeyi;
				
				myData._iUser.yakinlikSeviyesi=yakinlikSeviyesi;
					
				myData._iUser.upgradeAgirCekimSeviyesi=upgradeAgirCekimSeviyesi;
				myData._iUser.upgradeMutluOlSeviyesi=upgradeMutluOlSeviyesi;
				
				myData._iUser.hizSeviyesi=hizSeviyesi;
				
				_data = SerializeObject(myData);
				
				CreateXML();
				
				// Each save resets both flags: the next save may rank a score again, and no
				// further save runs until kaydet is set again.
				puanYaz = true;
				kaydet = false;
			}
			
			
			//Load ---------
			if(yukle==true)
			{
			LoadXML();
						
				//------------
				if(_data.ToString()!=string.Empty)
				{
					myData =(UserData) DeserializeObject(_data);	
				
				altin = myData._iUser.altin;
				agirCekimSayisi= myData._iUser.agirCekimSayisi;
				extraCanSayisi= myData._iUser.extraCanSayisi;
				mutluOlSayisi= myData._iUser.mutluOlSayisi;
				
				upgradeAgirCekimSeviyesi =myData._iUser.upgradeAgirCekimSeviyesi;
				upgradeMutluOlSeviyesi=myData._iUser.upgradeMutluOlSeviyesi ;
				
				
				HighScore1=myData._iUser.hS1;
				HighScore2=myData._iUser.hS2;
				HighScore3=myData._iUser.hS3;
				HighScore4=myData._iUser.hS4;
				HighScore5=myData._iUser.hS5;
				dil=myData._iUser.dil;
				
				ses=myData._iUser.ses;
				
				kaliteDuzeyi=myData._iUser.kaliteDuzeyi;
				yakinlikSeviyesi=myData._iUser.yakinlikSeviyesi;
				hizSeviyesi=myData._iUser.hizSeviyesi;
					
				
				// In the main menu, settings and inventory go to mainManu; in any other scene,
				// only hizSeviyesi is passed to aracolustur.
				if(Application.loadedLevelName=="mainmenu")
				{
								
					//mainMenu xml den veriyi aliyor.
					gameObject.GetComponent<mainManu>().dil=dil;
					gameObject.GetComponent<mainManu>().ses=ses;
					gameObject.GetComponent<mainManu>().kaliteDuzeyi=kaliteDuzeyi;
					gameObject.GetComponent<mainManu>().yakinlikSeviyesi=yakinlikSeviyesi;

				
					gameObject.GetComponent<mainManu>().altin=altin;
					gameObject.GetComponent<mainManu>().agirCekimSayisi=agirCekimSayisi;
				
					gameObject.GetComponent<mainManu>().extraCanSayisi=extraCanSayisi;
					gameObject.GetComponent<mainManu>().mutluOlSayisi=mutluOlSayisi;
				
					gameObject.GetComponent<mainManu>().upgradeMutluOlSeviyesi=upgradeMutluOlSeviyesi ;
					gameObject.GetComponent<mainManu>().upgradeAgirCekimSeviyesi=upgradeAgirCekimSeviyesi;
				
					
				}
				else
				{
					//oyun için duzey data su:
					
					gameObject.GetComponent<aracolustur>().hizSeviyesi=hizSeviyesi;
					
				}

				// Clearing yukle limits this to one load per request.
				yukle=false;
			}

			}
	}
	public  string UTF8ByteArrayToString(byte[] characters) {        
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetString(characters);
	}
	public  byte[] StringToUTF8ByteArray(string pXmlString) {        
		UTF8Encoding encoding = new UTF8Encoding();
		return encoding.GetBytes(pXmlString);   
	}
	/// <summary>
	/// Serialize an object into an XML string
	/// </summary>
	
public  string SerializeObject(object pObject) {
 
   string XmlizedString = null;
   MemoryStream memoryStream = new MemoryStream();
   // The serializer is built for UserData, whatever type pObject has.
   XmlSerializer xs = new XmlSerializer(typeof(UserData));
   XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
   xs.Serialize(xmlTextWriter, pObject);
   // BaseStream is the MemoryStream the writer was given. ToArray returns all of its bytes no
   // matter where the stream position is.
   memoryStream = (MemoryStream) xmlTextWriter.BaseStream;
   XmlizedString = UTF8ByteArrayToString(memoryStream.ToArray());
   return XmlizedString;
}
	
	/// <summary>
	/// Reconstruct an object from an XML string
	/// </summary>
	public object DeserializeObject(string pXmlizedString) {
		XmlSerializer xs = new XmlSerializer(typeof(UserData));
		MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
		XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, System.Text.Encoding.UTF8);
		XmlReaderSettings readerSettings = new XmlReaderSettings();
		// DTDs are refused and no resolver is given, so reading never fetches external entities.
		readerSettings.DtdProcessing = DtdProcessing.Prohibit;
		readerSettings.XmlResolver = null;
		return xs.Deserialize(XmlReader.Create(memoryStream, readerSettings));
	}
	
	//***********
	
    public void CreateXML() {
        StreamWriter streamWriter = null;
        
        FileInfo t = new FileInfo(_FileLocation + "/" + _FileName);
        // Both branches leave a new, empty file, which is then filled with the whole of _data.
        if (!t.Exists) {
			
			streamWriter = t.CreateText();
			
        }
        else
        {
        	t.Delete();
        	streamWriter = t.CreateText();
        }
		
		
		streamWriter.Write(_data);
        streamWriter.Close();
        
        Debug.Log("Dosya Yazıldı");
   }
    
	//***************
	
	
	public void LoadXML() {
		
		// File.OpenText throws if the file is missing. The save that OnGUI forces on the first run
		// creates the file before this is reached.
		StreamReader streamReader = File.OpenText(_FileLocation + "/" + _FileName);
        
		string infoContents = streamReader.ReadToEnd();
        streamReader.Close();
        _data = infoContents;
		
        Debug.Log("Dosya Okundu");
		
    }
	
}
