using System;
using UnityEngine;

[Serializable]
public class aracAI : MonoBehaviour
{
	public bool gecebilir;
	public GameObject scriptGO;
	public int agirCekim;
	public GameObject aracVarmi;
	public bool mutluOl;
	public float puan;
	public float zorlukSeviyesi;
	public GameObject gostergeGO;
	public Material[] materials;
	public float aracHizi;
	public float sureCarpaniArabaHizi;
	public float hizSeviyesi;
	public int raycastUzunlugu;
	public aracAI()
	{
		gecebilir = true;
		agirCekim = 1;
		puan = 100f;
		zorlukSeviyesi = 1f;
		materials = new Material[5];
		sureCarpaniArabaHizi = 1f;
	}

	public virtual void Start()
	{
		scriptGO = GameObject.Find("Script");
		aracVarmi = GameObject.Find("aracVarmi");
	}

	public virtual void Update()
	{
		// Both values are re-read from the shared ozelGuc object every frame, so a power-up takes
		// effect on all cars at once.
		agirCekim = ((ozelGuc)aracVarmi.GetComponent(typeof(ozelGuc))).agirCekim;
		mutluOl = ((ozelGuc)aracVarmi.GetComponent(typeof(ozelGuc))).mutluOl;
		Vector3 direction = transform.TransformDirection(Vector3.up);
		RaycastHit info = default(RaycastHit);
		Debug.DrawRay(transform.position, (Vector3)direction * raycastUzunlugu, Color.red);
		if (Physics.Raycast(transform.position, direction, out info, (float)raycastUzunlugu))
		{
			Debug.Log(((UnityEngine.Object)((UnityEngine.Component)info.transform).gameObject).name);
			// Is sign light
			if (((UnityEngine.Object)((UnityEngine.Component)info.transform).gameObject).name == "isik")
			{
				gecebilir = ((isik)((UnityEngine.Component)info.transform).gameObject.GetComponent(typeof(isik))).gecebilir;
			} else if (((UnityEngine.Component)info.transform).gameObject.tag == "arac" || ((UnityEngine.Object)((UnityEngine.Component)info.transform).gameObject).name == "Box47")
			{
				gecebilir = false;
			} else if (((UnityEngine.Component)info.transform).gameObject.tag == "bitisnoktasi")
			{
				if (((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).can > 0)
				{
					((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).toplamPuan = ((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).toplamPuan + 10;
					((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).kazanilanAltin = ((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).kazanilanAltin + UnityEngine.Random.Range(1, 4);
				}
				UnityEngine.Object.Destroy((UnityEngine.Object)((UnityEngine.Component)this).gameObject);
			}
		} else
		{
			// Nothing ahead means free road, so a car that was blocked starts moving again as soon
			// as the obstacle clears.
			gecebilir = true;
		}
		if (gecebilir)
		{
			// agirCekim divides speed here and in the patience loss below, so it must never be
			// zero.
			transform.Translate(Vector3.up * (aracHizi / (float)agirCekim));
			if (!(puan >= 100f) && !mutluOl)
			{
				puan += zorlukSeviyesi * 0.05f;
			}
		} else if (!mutluOl)
		{
			// Waiting drains patience faster as difficulty, the car speed multiplier and the speed
			// level rise. For example 1 * 0.1 * 1 / 1 * 2 gives 0.2 per frame.
			puan -= zorlukSeviyesi * 0.1f * sureCarpaniArabaHizi / (float)agirCekim * hizSeviyesi;
		}
		if (mutluOl)
		{
			puan = 100f;
		}
		// Colour bands are 80 to 101, 60 to 80, 40 to 60, 20 to 60 and above 0 to 20, so the
		// materials array needs at least five entries.
		if (!((double)puan < 80.0) && !((double)puan > 101.0))
		{
			gostergeGO.renderer.material = (Material)materials[0];
		} else if (!((double)puan < 60.0) && !((double)puan >= 80.0))
		{
			gostergeGO.renderer.material = (Material)materials[1];
		} else if (!((double)puan < 40.0) && !((double)puan >= 60.0))
		{
			gostergeGO.renderer.material = (Material)materials[2];
		} else if (!((double)puan < 20.0) && !((double)puan >= 40.0))
		{
			gostergeGO.renderer.material = (Material)materials[3];
		} else if (!((double)puan <= 0.0) && !((double)puan >= 20.0))
		{
			gostergeGO.renderer.material = (Material)materials[4];
		} else if (!((double)puan > 0.0))
		{
			gostergeGO.renderer.material = (Material)materials[4];
			((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).can = ((puanSistemi)scriptGO.GetComponent(typeof(puanSistemi))).can - 1;
			// Reaching zero costs one life and restores 19 patience. This keeps the car in the
			// lowest band so it does not lose a life again on the next frame.
			puan += 19f;
		}
	}

	public virtual void Main()
	{
	}
}
