/*
 * Runs a swipeable full-screen page picker while tursecAktif is set. Update turns one tracked
 * finger's drag into deltaPos.x and, while the finger is down, sorts the drag into secenek. After
 * release it eases deltaPos.x toward the chosen page and then changes secilenHarita. OnGUI draws
 * every page offset by deltaPos.x, so that one value is the whole scroll position.
 */
using UnityEngine;

[System.Serializable]
public class menuTest : MonoBehaviour
{
	public Vector2 StartPos;
	public int SwipeID = -1;
	public float minMovement = 40;
	public Vector2 deltaPos;
	/// <summary>
	/// 1-based page number; page n is fully shown when deltaPos.x equals (n-1) * -Screen.width.
	/// </summary>
	public int secilenHarita=1;
	/// <summary>
	/// 0 slides to the next page, 1 settles back on the current page, 2 slides to the previous
	/// page, and -1 is idle after a page change.
	/// </summary>
	public  int secenek=1;
	public Texture[] haritaTex;
	public Texture karanlik;
	public int toplamHaritaSayisi;
	public bool tursecAktif;

	public void Start (){}
	public void Update ()
	{
		if(tursecAktif)
		{
			Vector2 tPos;
			Vector2 delta;
			foreach(Touch touch in Input.touches)
			{
				tPos = touch.position;
				if(touch.phase == TouchPhase.Began && SwipeID == -1)
				{
					SwipeID = touch.fingerId;
					StartPos = tPos;
				}
				else if(touch.fingerId == SwipeID)
				{
					delta =  tPos - StartPos;
					if(touch.phase == TouchPhase.Moved )
					{
						// Small moves skip the deltaPos update below, so the drag only shows once
						// it passes minMovement.
						if(delta.magnitude <= minMovement)
							continue;
						
						if(Mathf.Abs (delta.x) > Mathf.Abs (delta.y) && delta.x>0)
						{
						}
						else if(Mathf.Abs (delta.x) > Mathf.Abs (delta.y) && delta.x<=0)
						{
						}
						
					}
					else if(touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
					{
						SwipeID = -1;
						
					}
					// This is the drag distance plus the current page's resting offset; for
					// example, width 800, page 2 and a finger 500 px left give -800 - 500 = -1300.
					deltaPos.x = touch.position.x + ((secilenHarita-1) * -Screen.width) - StartPos.x ;
				}
			}
			if(SwipeID == -1)
			{
				if(secenek == 0)
				{
					// The ±5 window is wider than the 8-pixel step, so the slide lands inside it
					// and snaps instead of stepping past.
					if(deltaPos.x < -5 + secilenHarita * (-Screen.width))
					{
						deltaPos.x += 8;
					}
					else if(deltaPos.x > 5 + secilenHarita * (-Screen.width))
					{
						deltaPos.x -= 8;
					}
					else
					{
						deltaPos.x = secilenHarita * (-Screen.width);
						secilenHaritaArttir();
					}
				}
				else if(secenek == 1)
				{
					if(deltaPos.x < -5 + ((secilenHarita-1) * (-Screen.width)))
					{
						deltaPos.x += 8;
						
					}
					else if(deltaPos.x > 5 + ((secilenHarita-1) * (-Screen.width)))
					{
						deltaPos.x -= 8;
					}
					else
					{
						deltaPos.x = (secilenHarita-1) * (-Screen.width);
						
					}
				}
				
				else if(secenek == 2)
				{
					if(deltaPos.x < -5 + ((secilenHarita-2) * (-Screen.width)))
					{
						deltaPos.x += 8;
						
					}
					else if(deltaPos.x > 5 + ((secilenHarita-2)* (-Screen.width)))
					{
						deltaPos.x -= 8;
					}
					else
					{
						deltaPos.x = (secilenHarita-2) * (-Screen.width);
						secilenHaritaAzalt();
					}
				}
			}
			else
			{
				// Adding the page offset back leaves the raw drag. Half a screen right picks the
				// previous page, half a screen left picks the next one, and anything less stays
				// put; the first and last pages stay put too. For example, width 800 and a -500
				// drag on page 2 of 3 set secenek to 0.
				if(deltaPos.x + ((secilenHarita-1)* (Screen.width)) > 0 && deltaPos.x + ((secilenHarita-1) * (Screen.width))  >= Screen.width/2)
				{
					if(secilenHarita != 1)
						secenek = 2;
					else
						secenek = 1;
				}
				else if(deltaPos.x + ((secilenHarita-1)* (Screen.width) )< 0 && deltaPos.x + ((secilenHarita-1)* (Screen.width)) <= - Screen.width/2)
				{
					if(secilenHarita != haritaTex.Length)
						secenek = 0;
					else
						secenek = 1;
				}
				else if(deltaPos.x + ((secilenHarita-1)* (Screen.width)) > 0 && deltaPos.x + ((secilenHarita-1)*(Screen.width)) < Screen.width/2)
				{
					secenek = 1;
				}
				else if(deltaPos.x + ((secilenHarita-1)* (Screen.width))<= 0 && deltaPos.x + ((secilenHarita-1)*(Screen.width)) > - Screen.width/2 )
				{
					secenek = 1;
				}
				
			}
		}
	}
	
	public void secilenHaritaArttir()
	{
		secilenHarita ++;
		secenek = -1;
	}
	public void secilenHaritaAzalt()
	{
		secilenHarita --;
		secenek = -1;
	}
	
	public void OnGUI ()
	{
		if(tursecAktif)
		{
			// Pages are laid side by side one screen width apart, one per map texture; the dark
			// texture pads each end.
			GUI.DrawTexture(new Rect(deltaPos.x -1*Screen.width,0,Screen.width,Screen.height), karanlik);
			for(int i = 0; i < haritaTex.Length; i++)
				GUI.DrawTexture(new Rect(deltaPos.x+i*Screen.width,0,Screen.width,Screen.height), haritaTex[i]);
			GUI.DrawTexture(new Rect(deltaPos.x+haritaTex.Length*Screen.width,0,Screen.width,Screen.height), karanlik);
		}
	}
}
