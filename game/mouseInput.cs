/*
 * While aktif is set, casts a ray from the mouse through the main camera out to 9999 units;
 * pressing E over an object named kavsak calls degistir on its isiklar component.
 */
using UnityEngine;

[System.Serializable]
public class mouseInput : MonoBehaviour
{
	public GameObject kavsakGO;
	public bool aktif = true;
	
	public void Start (){	}
	public void Update ()
	{if(aktif)
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit;
		
		if(Physics.Raycast (ray, out hit,9999))
		{
			if( hit.transform.gameObject.name == "kavsak" &&Input.GetKeyDown ("e") )
			{
				Debug.Log ("isik");
				hit.transform.gameObject.GetComponent<isiklar>().degistir();
			}
		}
	}
	}
}
