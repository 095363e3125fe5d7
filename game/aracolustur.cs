/*
 * Spawns cars at random spawn points on a countdown that shortens over time. Start collects spawn
 * points, finish points and car templates from scene objects named with a prefix plus an index, so
 * toplamDogumNoktasi and toplamAracSayisi must match what the scene holds. Each spawn copies a
 * template and turns it to face its lane. It then hands the new car its speed and hizSeviyesi
 * through its aracAI component, so every template needs one.
 */
using System;
using UnityEngine;

[Serializable]
public class aracolustur : MonoBehaviour
{
	public GameObject[] dogumNoktasi;
	public GameObject[] bitisNoktasi;
	public int toplamDogumNoktasi;
	public string dogumNoktasiString;
	public string bitisNoktasiString;
	public float aracCikartmaSayac;
	public int aracCikartmaNoktasi;
	public GameObject arac;
	public bool aracOlusturabilir;
	public float cikarmaHizi;
	public float sureCarpaniArabaHizi;
	public float aracHizi;
	public float hizSeviyesi;
	public int toplamAracSayisi;
	public GameObject[] araclar;
	public string aracString;
	public int yukarisi;
	public int asagisi;
	public int solu;
	public int sagi;
	public aracolustur()
	{
		dogumNoktasiString = "dogumnoktasi";
		bitisNoktasiString = "cikisnoktasi";
		aracCikartmaSayac = 1f;
		aracOlusturabilir = true;
		cikarmaHizi = 3f;
		sureCarpaniArabaHizi = 1f;
		aracString = "arac";
		asagisi = 700;
		sagi = 1000;
	}

	public virtual void Start()
	{
		dogumNoktasi = new GameObject[toplamDogumNoktasi];
		bitisNoktasi = new GameObject[toplamDogumNoktasi];
		for (int i = 0; i < toplamDogumNoktasi; i++)
		{
			dogumNoktasiString = "dogumnoktasi" + i;
			dogumNoktasi[i] = GameObject.Find(dogumNoktasiString);
			bitisNoktasiString = "bitisnoktasi" + i;
			bitisNoktasi[i] = GameObject.Find(bitisNoktasiString);
		}
		araclar = new GameObject[toplamAracSayisi];
		for (int j = 0; j < toplamAracSayisi; j++)
		{
			aracString = "arac" + j;
			araclar[j] = GameObject.Find(aracString);
		}
	}

	public virtual void Update()
	{
		if (aracOlusturabilir)
		{
			if (!(aracCikartmaSayac <= 0f))
			{
				aracCikartmaSayac -= 0.05f;
			} else
			{
				// Integer Random.Range excludes its upper bound, so both picks stay inside their
				// arrays.
				aracCikartmaNoktasi = UnityEngine.Random.Range(0, toplamDogumNoktasi);
				int num = UnityEngine.Random.Range(0, toplamAracSayisi);
				// Templates at index 5 and above are placed 3 units above the spawn point instead
				// of on it.
				if (num < 5)
				{
					arac = (GameObject)UnityEngine.Object.Instantiate(araclar[num], dogumNoktasi[aracCikartmaNoktasi].transform.position, Quaternion.identity);
				} else
				{
					Vector3 position = dogumNoktasi[aracCikartmaNoktasi].transform.position;
					arac = (GameObject)UnityEngine.Object.Instantiate(araclar[num], new Vector3(position.x, position.y + 3f, position.z), Quaternion.identity);
				}
				// These are exact float comparisons: a spawn point's x or z must equal one of
				// these fields exactly, or the car keeps the template's rotation.
				if (dogumNoktasi[aracCikartmaNoktasi].transform.position.x == yukarisi)
				{
					arac.transform.Rotate(-90f, -90f, 0f);
				} else if (dogumNoktasi[aracCikartmaNoktasi].transform.position.x == asagisi)
				{
					arac.transform.Rotate(-90f, 90f, 0f);
				} else if (dogumNoktasi[aracCikartmaNoktasi].transform.position.z == solu)
				{
					arac.transform.Rotate(-90f, 180f, 0f);
				} else if (dogumNoktasi[aracCikartmaNoktasi].transform.position.z == sagi)
				{
					arac.transform.Rotate(-90f, 0f, 0f);
				}
				arac.gameObject.name = "arac";
				arac.GetComponent<aracAI>().aracHizi = aracHizi + sureCarpaniArabaHizi;
				arac.GetComponent<aracAI>().hizSeviyesi = hizSeviyesi;
				// Example: cikarmaHizi 3 and hizSeviyesi 1 give a countdown between 3 and 4.5,
				// that is 60 to 90 frames at 0.05 per frame.
				aracCikartmaSayac = UnityEngine.Random.Range(cikarmaHizi / hizSeviyesi, (cikarmaHizi + cikarmaHizi / 2f) / hizSeviyesi);
				if (!(cikarmaHizi <= 0.25))
				{
					cikarmaHizi -= 0.0025f * hizSeviyesi;
				}
				// This term is added to aracHizi at each spawn, so later cars both appear sooner
				// and move faster.
				sureCarpaniArabaHizi += 0.0025f * hizSeviyesi;
			}
		}
	}

	public virtual void Main()
	{
	}
}
