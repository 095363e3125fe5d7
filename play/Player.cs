using System;
using System.IO;
using System.Text;
using UnityEngine;

/// <summary>
/// Does the host's part that Unity would do: builds each level in code as its scene would hold it,
/// runs frames, turns typed commands into one frame's input and prints what the screen shows.
/// </summary>
public static class Player
{
	public const string Usage = "commands: frames N | click X Y | key K X Y | touch ID PHASE X Y | show\n";
	static string[] levelNames = { "mainmenu", "bolum1", "bolum2", "bolum3", "menutest" };
	static Vector3 mouse;

	public static void Main(string[] args)
	{
		Start(Directory.GetCurrentDirectory(), args.Length > 0 ? args[0] : "mainmenu");
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Console.Write(Run(line));
	}

	/// <summary>Registers the levels and opens the one named, as opening its scene would.</summary>
	public static void Start(string dataPath, string level)
	{
		Host.Start(800, 480, dataPath);
		Action[] builds = { MainMenu, Level, Level, Level, MenuTest };
		for (int i = 0; i < levelNames.Length; i++)
			Host.AddLevel(i, levelNames[i], builds[i]);
		int index = Array.IndexOf(levelNames, level);
		if (index < 0) throw new ArgumentException("no level " + level + "; levels: " + string.Join(", ", levelNames));
		Host.Open(index);
	}

	/// <summary>Handles one command line and returns what it prints. X Y count from the top-left.</summary>
	public static string Run(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		string key = null;
		Touch[] touches = new Touch[0];
		int count = 1;
		if (w.Length == 0) return "";
		try
		{
			switch (w[0])
			{
				case "show": return Show();
				case "frames": count = int.Parse(w[1]); break;
				case "click": key = "mouse 0"; mouse = Point(w[1], w[2]); break;
				case "key": key = w[1]; mouse = Point(w[2], w[3]); break;
				case "touch":
					touches = new Touch[1];
					touches[0].fingerId = int.Parse(w[1]);
					touches[0].phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[2]);
					touches[0].position = Point(w[3], w[4]);
					break;
				default: return Usage;
			}
		}
		catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
		{
			return Usage;
		}
		for (int i = 0; i < count && !Host.quit; i++)
			Host.Frame(mouse, key, touches);
		return "";
	}

	static Vector3 Point(string x, string y)
	{
		return new Vector3(float.Parse(x), Screen.height - float.Parse(y), 0);
	}

	static string Show()
	{
		StringBuilder s = new StringBuilder("level " + Application.loadedLevelName + "\n");
		foreach (string d in Host.drawn)
			s.Append("  " + d.Replace("\n", " / ") + "\n");
		Camera cam = Camera.main;
		foreach (GameObject g in Host.objects)
		{
			TextMesh text = g.GetComponent<TextMesh>();
			Renderer renderer = g.GetComponent<Renderer>();
			BoxCollider box = g.GetComponent<BoxCollider>();
			isik light = g.GetComponent<isik>();
			if (!g.active || (text == null && renderer == null && box == null && light == null)) continue;
			s.Append("  " + g.name + " " + Rounded(g.transform.position));
			s.Append(" click " + ScreenPoint(cam, g.transform.position + (box == null ? new Vector3() : box.center)));
			if (text != null) s.Append(" \"" + text.text.Replace("\n", " / ") + "\"");
			if (renderer != null)
				foreach (Material m in renderer.materials) s.Append(" " + m.name);
			if (light != null) s.Append(light.gecebilir ? " green" : " red");
			Quaternion r = g.transform.rotation;
			if (r.x != 0 || r.y != 0 || r.z != 0)
				s.Append(" up " + Rounded(r * Vector3.up) + " forward " + Rounded(r * new Vector3(0, 0, 1)));
			s.Append("\n");
		}
		s.Append("camera " + Rounded(cam.transform.position) + (cam.gameObject.audio.mute ? " muted" : " sound on") + "\n");
		s.Append("quality " + QualitySettings.GetQualityLevel() + "\n");
		return s.ToString();
	}

	/// <summary>The top-left screen point that the camera's ray through it meets position at.</summary>
	static string ScreenPoint(Camera cam, Vector3 position)
	{
		Quaternion r = cam.transform.rotation;
		Vector3 local = new Quaternion(-r.x, -r.y, -r.z, r.w) * (position - cam.transform.position);
		float unit = 2 * cam.orthographicSize / Screen.height;
		return Math.Round(Screen.width / 2f + local.x / unit) + " " + Math.Round(Screen.height / 2f - local.y / unit);
	}

	static string Rounded(Vector3 v)
	{
		return "(" + (Math.Round(v.x, 2) + 0.0) + ", " + (Math.Round(v.y, 2) + 0.0) + ", " + (Math.Round(v.z, 2) + 0.0) + ")";
	}

	static GameObject Thing(string name, Vector3 position)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g;
	}

	static GameObject MainCamera(Vector3 position, Quaternion rotation, float size)
	{
		GameObject cam = Thing("Main Camera", position);
		cam.tag = "MainCamera";
		cam.transform.rotation = rotation;
		cam.AddComponent<Camera>().orthographicSize = size;
		cam.AddComponent<AudioSource>();
		return cam;
	}

	// Missing art: blank placeholders that carry only a name.
	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		T t = new T();
		t.name = name;
		return t;
	}

	static Texture[] Maps()
	{
		return new Texture[] { Named<Texture>("harita1"), Named<Texture>("harita2"), Named<Texture>("harita3") };
	}

	/// <summary>
	/// Level 0. The camera faces the menu texts along z; its 36 units of height fill 480 pixels, so
	/// the texts stand between x 333 and 467 on the screen, clear of the map picker's buttons.
	/// </summary>
	static void MainMenu()
	{
		MainCamera(new Vector3(440, 18, 400), Quaternion.identity, 18);
		for (int i = 0; i < 6; i++)
		{
			GameObject text = Thing("text" + i, new Vector3(440, 28.5f - i * 4, 523.5f));
			text.tag = "buton" + i;
			text.AddComponent<TextMesh>();
			text.AddComponent<BoxCollider>().size = new Vector3(10, 3, 1);
		}
		GameObject kayanYazi = Thing("kayanYazi", new Vector3(450, 0, 500));
		kayanYazi.AddComponent<TextMesh>();
		GameObject menuisik = Thing("menuisik", new Vector3(432, 28.5f, 523.5f));
		menuisik.AddComponent<Renderer>().materials = new Material[] { Named<Material>("menuisik") };
		GameObject menuisikic = Thing("menuisikic", new Vector3(432, 28.5f, 523.5f));
		menuisikic.AddComponent<Renderer>().materials = new Material[] { Named<Material>("isikic"), Named<Material>("isikic") };
		GameObject[] lights = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			lights[i] = Thing("isik", new Vector3(415 + i % 2 * 50, 2, 530));
			lights[i].AddComponent<isik>();
		}

		GameObject script = new GameObject("Script");
		script.AddComponent<SaveManager>();
		mainManu menu = script.AddComponent<mainManu>();
		menu.haritaTex = Maps();
		menu.karanlik = Named<Texture>("karanlik");
		menu.loadingTex = Named<Texture>("loading");
		menu.guiSkin = Named<GUISkin>("menuSkin");
		menu.kayanYazi = kayanYazi;
		menu.menuisik = menuisik;
		menu.menuisikic = menuisikic;
		menu.matYesil = Named<Material>("yesil");
		menu.matKirmizi = Named<Material>("kirmizi");
		script.AddComponent<isiklarmainmenu>().isiklar = lights;
		script.AddComponent<revmoba>();
		script.AddComponent<StartAppPlugin>();
	}

	/// <summary>The pager on its own, which the editor would open from its scene.</summary>
	static void MenuTest()
	{
		MainCamera(new Vector3(0, 0, -10), Quaternion.identity, 5);
		menuTest pager = new GameObject("menuTest").AddComponent<menuTest>();
		pager.tursecAktif = true;
		pager.haritaTex = Maps();
		pager.karanlik = Named<Texture>("karanlik");
		pager.toplamHaritaSayisi = 3;
	}

	/// <summary>
	/// Levels 1 to 3 share one junction at (500, 0, 500) with a lane each way, 100 units long, seen
	/// from above: on the screen x runs to the right and z up, four pixels to a unit.
	/// </summary>
	static void Level()
	{
		GameObject cam = MainCamera(new Vector3(500, 300, 500), Quaternion.Euler(90, 0, 0), 60);
		cameraMove move = cam.AddComponent<cameraMove>();
		move.xIlkSinir = 400;
		move.sinirCizgisiX = 600;
		move.yIlkSinir = 400;
		move.sinirCizgisiY = 600;

		// Lanes 0 to 3 run east, north, west and south; each has its spawn point, its light before
		// the junction (lights 0 and 2 go green together, as do 1 and 3) and its exit.
		Vector3[] spawns = { new Vector3(400, 0, 495), new Vector3(505, 0, 400), new Vector3(600, 0, 505), new Vector3(495, 0, 600) };
		Vector3[] directions = { new Vector3(1, 0, 0), new Vector3(0, 0, 1), new Vector3(-1, 0, 0), new Vector3(0, 0, -1) };
		GameObject[] lights = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			Thing("dogumnoktasi" + i, spawns[i]);
			lights[i] = Thing("isik", spawns[i] + directions[i] * 85);
			lights[i].AddComponent<isik>();
			lights[i].AddComponent<BoxCollider>().size = i % 2 == 0 ? new Vector3(2, 4, 8) : new Vector3(8, 4, 2);
			GameObject exit = Thing("bitisnoktasi" + i, spawns[i] + directions[i] * 200);
			exit.tag = "bitisnoktasi";
			exit.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
		}
		GameObject ok = Thing("ok", new Vector3(500, -4, 500));
		ok.transform.rotation = Quaternion.Euler(-90, 0, 0);
		ok.AddComponent<Renderer>().materials = new Material[] { Named<Material>("ok") };
		GameObject kavsak = Thing("kavsak", new Vector3(500, -5, 500));
		isiklar junction = kavsak.AddComponent<isiklar>();
		junction.a = lights;
		junction.ok = ok;
		kavsak.AddComponent<BoxCollider>().size = new Vector3(50, 2, 50);

		GameObject script = new GameObject("Script");
		script.AddComponent<SaveManager>();
		aracolustur spawner = script.AddComponent<aracolustur>();
		spawner.toplamDogumNoktasi = 4;
		spawner.toplamAracSayisi = 2;
		spawner.yukarisi = 400;
		spawner.asagisi = 600;
		spawner.solu = 400;
		spawner.sagi = 600;
		puanSistemi score = script.AddComponent<puanSistemi>();
		score.guiSkin = Named<GUISkin>("oyunSkin");
		score.healthTexMutlu = Named<Texture>("mutlu");
		score.healthTexKizgin = Named<Texture>("kizgin");
		script.AddComponent<mouseInput>().kavsakGO = kavsak;
		pauseMenu pause = script.AddComponent<pauseMenu>();
		pause.yukariBarArkaplan = Named<Texture>("bar");
		pause.guiSkin = score.guiSkin;
		pause.guiSkinUcsuz = Named<GUISkin>("ucsuzSkin");
		pause.loadingTex = Named<Texture>("loading");
		script.AddComponent<loadingScreen>().loadingTex = pause.loadingTex;

		ozelGuc powers = new GameObject("aracVarmi").AddComponent<ozelGuc>();
		powers.script = script;
		powers.guiSkinUcsuz = pause.guiSkinUcsuz;

		// The car templates wait off the lanes; each is its own patience indicator.
		for (int i = 0; i < 2; i++)
		{
			GameObject car = Thing("arac" + i, new Vector3(420 + i * 10, 0, 420));
			car.tag = "arac";
			car.AddComponent<Renderer>().materials = new Material[] { Named<Material>("arac") };
			car.AddComponent<BoxCollider>().size = new Vector3(4, 4, 4);
			aracAI ai = car.AddComponent<aracAI>();
			ai.raycastUzunlugu = 10;
			ai.materials = new Material[] { Named<Material>("sabir80"), Named<Material>("sabir60"), Named<Material>("sabir40"), Named<Material>("sabir20"), Named<Material>("sabir0") };
			ai.gostergeGO = car;
		}

		GameObject sign = Thing("tabela", new Vector3(450, 0, 450));
		sign.AddComponent<Renderer>().materials = new Material[] { Named<Material>("tabela") };
		sign.AddComponent<lookAtCam>();
	}
}
