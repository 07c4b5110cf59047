// The host's part of the game: starts the player, then turns each typed command into the touch,
// steering or frames a player would give. No game logic lives here.
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>Starts the player on level 0, with PlayerPrefs kept in the named file.</summary>
	public static void Start(bool android, string prefsFile)
	{
		Engine.Reset();
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer;
		PlayerPrefs.FilePath = prefsFile;
		Levels.Register();
		Application.LoadLevel(0);
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static string Execute(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "": return "";
			case "click": return Touch(arg, "OnClick", null);
			case "press": return Touch(arg, "OnPress", true);
			case "release": return Touch(arg, "OnPress", false);
			case "steer":
				float x = float.Parse(arg, CultureInfo.InvariantCulture);
				Input.SetAxis("Horizontal", x);
				Input.acceleration = new Vector3(x, 0, 0);
				return "";
			case "wait":
				Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture));
				return "";
			case "show": return Show();
			default: return "unknown command: " + words[0] + "\n";
		}
	}

	/// <summary>A touch reaches an active object only through an enabled collider, as NGUI's camera delivers it.</summary>
	static string Touch(string path, string message, object value)
	{
		GameObject target = GameObject.Find(path);
		Collider box = target == null ? null : target.collider;
		if (box == null || !box.enabled) return "nothing to touch at " + path + "\n";
		if (value == null) target.SendMessage(message);
		else target.SendMessage(message, value);
		Engine.Frame();
		return "";
	}

	static string Show()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("level " + Application.loadedLevel);
		foreach (UILabel label in Object.FindObjectsOfType(typeof(UILabel)))
		{
			if (label.enabled) s.AppendLine(PathOf(label.transform) + " = " + label.text);
		}
		foreach (UISprite sprite in Object.FindObjectsOfType(typeof(UISprite)))
		{
			if (sprite.enabled) s.AppendLine(PathOf(sprite.transform) + " : " + sprite.spriteName + " " + sprite.fillAmount.ToString("0.##", CultureInfo.InvariantCulture));
		}
		return s.ToString();
	}

	public static string PathOf(Transform t)
	{
		return t.parent == null ? "/" + t.name : PathOf(t.parent) + "/" + t.name;
	}
}
