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
			s.Append("  " + g.name + " " + g.transform.position);
			if (cam != null) s.Append(" click " + ScreenPoint(cam, g.transform.position + (box == null ? new Vector3() : box.center)));
			if (text != null) s.Append(" \"" + text.text.Replace("\n", " / ") + "\"");
			if (renderer != null)
				foreach (Material m in renderer.materials) s.Append(" " + m.name);
			if (light != null) s.Append(light.gecebilir ? " green" : " red");
			s.Append("\n");
		}
		if (cam != null)
			s.Append("camera " + cam.transform.position + (cam.gameObject.audio.mute ? " muted" : " sound on") + "\n");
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
	static Texture Tex(string name)
	{
		Texture t = new Texture();
		t.name = name;
		return t;
	}

	static Material Mat(string name)
	{
		Material m = new Material();
		m.name = name;
		return m;
	}

	static GUISkin Skin(string name)
	{
		GUISkin s = new GUISkin();
		s.name = name;
		return s;
	}

	static Texture[] Maps()
	{
		return new Texture[] { Tex("harita1"), Tex("harita2"), Tex("harita3") };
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
		menuisik.AddComponent<Renderer>().materials = new Material[] { Mat("menuisik") };
		GameObject menuisikic = Thing("menuisikic", new Vector3(432, 28.5f, 523.5f));
		menuisikic.AddComponent<Renderer>().materials = new Material[] { Mat("isikic"), Mat("isikic") };
		GameObject[] lights = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			lights[i] = Thing("isik", new Vector3(415 + i % 2 * 50, 2, 530));
			lights[i].AddComponent<isik>();
		}

		GameObject script = new GameObject("Script");
		script.AddComponent<xml>();
		mainManu menu = script.AddComponent<mainManu>();
		menu.haritaTex = Maps();
		menu.karanlik = Tex("karanlik");
		menu.loadingTex = Tex("loading");
		menu.guiSkin = Skin("menuSkin");
		menu.kayanYazi = kayanYazi;
		menu.menuisik = menuisik;
		menu.menuisikic = menuisikic;
		menu.matYesil = Mat("yesil");
		menu.matKirmizi = Mat("kirmizi");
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
		pager.karanlik = Tex("karanlik");
		pager.toplamHaritaSayisi = 3;
	}

	static void Level()
	{
	}
}
