// Stand-in of the Unity engine: time, levels, input, saved preferences, the log, coroutine waits,
// sound, cameras and renderers as plain state, and the device and Java classes as recorded calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1;
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		/// <summary>A desktop player unless the host sets Android.</summary>
		public static RuntimePlatform platform { get; set; }
		public static bool isLoadingLevel { get; internal set; }
		public static int loadedLevel { get; internal set; }
		public static void LoadLevel(int index) { Engine.RequestLoad(index, false); }
		public static void LoadLevelAdditive(int index) { Engine.RequestLoad(index, true); }
		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestAsync(index); }
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	/// <summary>Axes and tilt are set by the host from the user's input.</summary>
	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 acceleration { get; set; }
		public static float GetAxis(string axisName)
		{
			float v;
			return axes.TryGetValue(axisName, out v) ? v : 0;
		}
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		internal static void Reset()
		{
			axes.Clear();
			acceleration = Vector3.zero;
		}
	}

	/// <summary>Kept in a plain text file that the host names, one "key value" a line, written on each change.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string path;

		public static string FilePath
		{
			get { return path; }
			set
			{
				path = value;
				values.Clear();
				if (path == null || !File.Exists(path)) return;
				foreach (string line in File.ReadAllLines(path))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
				}
			}
		}

		/// <summary>A key never saved reads as 0.</summary>
		public static int GetInt(string key)
		{
			string s;
			int v;
			return values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
		public static float GetFloat(string key)
		{
			string s;
			float v;
			return values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
		}
		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

		static void Set(string key, string value)
		{
			values[key] = value;
			if (path == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> kv in values) lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(path, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log.WriteLine(message); }
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1;
		public float pitch = 1;
		bool playing;
		public bool isPlaying { get { return playing && enabled && gameObject.activeInHierarchy; } }
		public void Play() { playing = true; }
		public void Pause() { playing = false; }
	}

	public class AudioListener : Behaviour { }

	public class Camera : Behaviour
	{
		public Matrix4x4 projectionMatrix = new Matrix4x4 { m00 = 1.3f, m11 = 1.7f, m22 = -1, m23 = -0.6f, m32 = -1 };
	}

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class TrailRenderer : Renderer { }

	public class ParticleEmitter : Component
	{
		public float minEnergy;
		public float maxEnergy;
	}

	public class Material : Object { }

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public static class QualitySettings
	{
		public static int antiAliasing;
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawRay(Vector3 from, Vector3 direction) { }
	}

	/// <summary>The device: a vibration is recorded, nothing more.</summary>
	public static class Handheld
	{
		public static void Vibrate() { Engine.DeviceCalls.Add("Vibrate"); }
	}

	/// <summary>A Java class of the ad service: creating it and calling it are recorded, nothing more.</summary>
	public class AndroidJavaClass
	{
		readonly string className;
		public AndroidJavaClass(string className)
		{
			this.className = className;
			Engine.DeviceCalls.Add("new " + className);
		}
		public void CallStatic(string methodName, params object[] args) { Engine.DeviceCalls.Add(className + "." + methodName); }
	}
}
