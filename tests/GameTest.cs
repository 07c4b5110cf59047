using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does, on a fresh player and a fresh PlayerPrefs file, and fails the
/// test if a script logged an exception.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string prefs = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid() + ".prefs");

	protected GameTest() { Restart(false); }

	/// <summary>A new run of the program: the scripts' statics start over, the prefs file stays.</summary>
	protected void Restart(bool android)
	{
		foreach (Type t in typeof(PlayercarRun).Assembly.GetTypes())
		{
			if (t.IsGenericTypeDefinition) continue;
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
			}
			if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
		}
		Engine.Log = TextWriter.Null;
		UnityEngine.Random.seed = 3;
		Host.Start(android, prefs);
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Engine.Errors);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string c in commands) Assert.Equal("", Host.Execute(c));
	}

	protected static T Get<T>(string path) where T : Component { return GameObject.Find(path).GetComponent<T>(); }
	protected static string Text(string path) { return Get<UILabel>(path).text; }
	protected static globalvalue Global { get { return Get<globalvalue>("globalData(Clone)"); } }
	protected static GameObject Bike { get { return GameObject.FindWithTag("players"); } }

	protected static void WaitUntil(Func<bool> done, float seconds)
	{
		for (int n = (int)(seconds / Engine.Step); !done(); n--)
		{
			Assert.True(n > 0, "waited " + seconds + " s in vain");
			Engine.Frame();
		}
	}

	protected static void ToGarage()
	{
		Do("click /UI Root (3D)/Panel1/main", "wait 0.5");
		Assert.Equal(1, Application.loadedLevel);
	}

	/// <summary>From the garage through loading to the frame the race is built, on the bike shown.</summary>
	protected static void ToRace(int bike = 1)
	{
		Do("click /UI Root (3D)/Panel/bike" + bike + "/next");
		WaitUntil(() => Application.loadedLevel == 2, 3);
	}
}
