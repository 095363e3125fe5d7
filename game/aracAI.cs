/*
 * Drives one spawned car each frame. A ray cast along the car's local up axis decides whether the
 * car may advance. A car that reaches a finish point adds score and gold to the puanSistemi on the
 * "Script" object and then destroys itself. A patience value, puan, drains while the car waits;
 * its current value picks one of five materials for gostergeGO, and reaching zero costs one can.
 * Start must find the "Script" and "aracVarmi" objects before Update reads them.
 */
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
		// Re-read every frame so changes on ozelGuc take effect at once; agirCekim divides both
		// the forward step and the patience drain.
		agirCekim = aracVarmi.GetComponent<ozelGuc>().agirCekim;
		mutluOl = aracVarmi.GetComponent<ozelGuc>().mutluOl;
		Vector3 direction = transform.TransformDirection(Vector3.up);
		RaycastHit info;
		Debug.DrawRay(transform.position, direction * raycastUzunlugu, Color.red);
		// A hit on any other object leaves gecebilir as it was last frame; only a clear ray resets
		// it to true.
		if (Physics.Raycast(transform.position, direction, out info, raycastUzunlugu))
		{
			Debug.Log(info.transform.gameObject.name);
			// Is sign light
			if (info.transform.gameObject.name == "isik")
			{
				gecebilir = info.transform.gameObject.GetComponent<isik>().gecebilir;
			} else if (info.transform.gameObject.tag == "arac" || info.transform.gameObject.name == "Box47")
			{
				gecebilir = false;
			} else if (info.transform.gameObject.tag == "bitisnoktasi")
			{
				if (scriptGO.GetComponent<puanSistemi>().can > 0)
				{
					scriptGO.GetComponent<puanSistemi>().toplamPuan = scriptGO.GetComponent<puanSistemi>().toplamPuan + 10;
					scriptGO.GetComponent<puanSistemi>().kazanilanAltin = scriptGO.GetComponent<puanSistemi>().kazanilanAltin + UnityEngine.Random.Range(1, 4);
				}
				// Destroy takes effect at the end of the frame, so the rest of this Update still
				// runs for the car.
				UnityEngine.Object.Destroy(gameObject);
			}
		} else
		{
			gecebilir = true;
		}
		if (gecebilir)
		{
			transform.Translate(Vector3.up * (aracHizi / agirCekim));
			if (!(puan >= 100f) && !mutluOl)
			{
				puan += zorlukSeviyesi * 0.05f;
			}
		} else if (!mutluOl)
		{
			// Example: zorlukSeviyesi 1, sureCarpaniArabaHizi 1, agirCekim 1 and hizSeviyesi 1
			// give -0.1 per frame, so a full 100 empties after 1000 waiting frames.
			puan -= zorlukSeviyesi * 0.1f * sureCarpaniArabaHizi / agirCekim * hizSeviyesi;
		}
		if (mutluOl)
		{
			puan = 100f;
		}
		if (!(puan < 80.0) && !(puan > 101.0))
		{
			gostergeGO.renderer.material = materials[0];
		} else if (!(puan < 60.0) && !(puan >= 80.0))
		{
			gostergeGO.renderer.material = materials[1];
		} else if (!(puan < 40.0) && !(puan >= 60.0))
		{
			gostergeGO.renderer.material = materials[2];
		} else if (!(puan < 20.0) && !(puan >= 40.0))
		{
			gostergeGO.renderer.material = materials[3];
		} else if (!(puan <= 0.0) && !(puan >= 20.0))
		{
			gostergeGO.renderer.material = materials[4];
		} else if (!(puan > 0.0))
		{
			gostergeGO.renderer.material = materials[4];
			scriptGO.GetComponent<puanSistemi>().can = scriptGO.GetComponent<puanSistemi>().can - 1;
			// Adding 19 puts puan just under 20 (for example -0.05 becomes 18.95), so the car
			// moves into the lowest band instead of costing another can on the next frame.
			puan += 19f;
		}
	}

	public virtual void Main()
	{
	}
}
