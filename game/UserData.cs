/*
 * Serializable record of counts, upgrade levels, a name, five integer slots and language, sound,
 * quality, zoom and speed settings, wrapped by UserData.
 */
using System.Xml.Serialization;

[System.Serializable]

public class DemoData
{
	public int altin;
	public int agirCekimSayisi;
	public int extraCanSayisi;
	public int mutluOlSayisi;
	public int upgradeAgirCekimSeviyesi;
	public int upgradeMutluOlSeviyesi;
	
	public string name;
	public int hS1;
	public int hS2;
	public int hS3;
	public int hS4;
	public int hS5;	

	public string dil;
	public bool ses;
	public string kaliteDuzeyi;
	public string yakinlikSeviyesi;
	public float hizSeviyesi;
}

[System.Serializable]
public class UserData
{
	public DemoData _iUser;
	
	public UserData ()
	{
		// Fields start at their defaults: zero, false or null.
		_iUser = new DemoData();
	}	
}
