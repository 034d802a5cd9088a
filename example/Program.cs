using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game at 1280 x 720 and reads commands, one a line, until the input ends:
/// wait S, click NAME, hold NAME S, drag NAME DX, show NAME, prefs.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null) Command(line);
	}

	public static void Boot()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Scenes.Register();
		Application.LoadLevel("PremenuLoader");
		Engine.Frame();
	}

	public static void Command(string line)
	{
		var words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Func<int, float> number = i => float.Parse(words[i], CultureInfo.InvariantCulture);
		try
		{
			switch (words[0])
			{
				case "wait": Engine.Run(number(1)); return;
				case "prefs": foreach (var p in Engine.Prefs.OrderBy(p => p.Key)) Console.WriteLine("pref " + p.Key + " = " + p.Value); return;
				case "show": Show(words[1]); return;
				case "click": Press(words[1], 0, 0); return;
				case "hold": Press(words[1], number(2), 0); return;
				case "drag": Press(words[1], 1, number(2)); return;
			}
			Console.WriteLine("unknown command: " + line);
		}
		catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
		{
			Console.WriteLine("bad command: " + line);
		}
	}

	/// Presses the mouse at the centre of the button, holds it for the seconds given while moving it
	/// dx pixels right, and lets go; a button that is missing or off screen can't be pressed.
	static void Press(string name, float seconds, float dx)
	{
		var g = GameObject.Find(name);
		if (g == null || g.guiTexture == null) { Console.WriteLine("no button " + name + " to press"); return; }
		var r = g.guiTexture.GetScreenRect();
		var at = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
		if (at.x < 0 || at.y < 0 || at.x > Screen.width || at.y > Screen.height) { Console.WriteLine(name + " is off screen"); return; }
		int frames = Math.Max(1, (int)Math.Round(seconds / Engine.Step));
		for (int i = 1; i <= frames; i++)
		{
			Engine.Mouse(new Vector2(at.x + dx * i / frames, at.y), true);
			Engine.Frame();
		}
		Engine.Mouse(Input.mousePosition, false);
		Engine.Frame();
	}

	/// The object of that name, an active one first, as show reports it.
	public static GameObject Find(string name) { return Engine.Objects.Where(o => o.name == name).OrderBy(o => !o.activeInHierarchy).FirstOrDefault(); }

	static void Show(string name)
	{
		var g = Find(name);
		if (g == null) { Console.WriteLine("no object " + name); return; }
		var text = name + (g.activeInHierarchy ? " active" : " inactive") + " at " + g.transform.position;
		if (g.guiTexture != null)
			text += " texture " + (g.guiTexture.texture == null ? "none" : g.guiTexture.texture.name) + " alpha " + g.guiTexture.color.a + " rect " + g.guiTexture.GetScreenRect();
		if (g.guiText != null) text += " text \"" + g.guiText.text + "\"";
		var r = g.transform.renderer;
		if (r != null) text += " material " + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name) + " alpha " + r.material.color.a;
		Console.WriteLine(text);
	}
}
