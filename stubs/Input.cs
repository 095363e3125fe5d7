// Stand-in for the Unity engine, which these machines lack: the input that the host sets for one
// frame, and the immediate-mode GUI, whose repaint pass is kept for the host to read.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public enum KeyCode
	{
		Mouse0
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static string key;
		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get; internal set; }
		public static int touchCount { get { return touches.Length; } }

		public static bool GetKeyDown(string name)
		{
			return key == name;
		}

		/// <summary>
		/// The key passed is ignored and only a "mouse 0" press counts, whereas Unity checks the
		/// key named.
		/// </summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown("mouse 0");
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}
	}

	public static class GUI
	{
		static GUISkin current;
		static GUISkin standard = new GUISkin();
		internal static bool repaint;

		public static GUISkin skin
		{
			get { return current ?? standard; }
			set { current = value; }
		}

		static void Draw(string kind, Rect position, string content)
		{
			if (repaint) Host.drawn.Add(kind + " " + position + " " + content);
		}

		public static bool Button(Rect position, string text)
		{
			Draw("Button", position, text);
			return !repaint && Input.GetKeyDown(KeyCode.Mouse0)
				&& position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", position, text);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("Texture", position, image == null ? "(none)" : image.name);
		}
	}
}
