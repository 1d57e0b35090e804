// Stand-in for the Unity engine (app and device): Application, Screen, Time, Input, Debug, RenderSettings, inspector attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		/// <summary>
		/// Set by the host (its data folder).
		/// </summary>
		public static string persistentDataPath { get; set; } = ".";

		/// <summary>
		/// Only logs the address, whereas Unity opens it.
		/// </summary>
		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL: " + url);
		}

		/// <summary>
		/// This machine has no net.
		/// </summary>
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

		public static int loadedLevel { get { return Pokretac.TrenutnaScena; } }
	}

	/// <summary>
	/// A phone's portrait screen.
	/// </summary>
	public static class Screen
	{
		/// <summary>
		/// Fixed size whatever the window, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width { get { return 1080; } }
		public static int height { get { return 1920; } }
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class Time
	{
		internal static double vreme;
		internal static double realno;

		public static float time { get { return (float)vreme; } }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get { return (float)realno; } }
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; internal set; }

		internal static void Resetuj()
		{
			vreme = 0;
			realno = 0;
			deltaTime = 0;
			timeScale = 1f;
			frameCount = 0;
		}
	}

	public enum KeyCode { None, Escape, Space, Return, Mouse0 }

	/// <summary>
	/// Set by the host through Pokretac.Mis and Pokretac.Taster; presses and releases last one frame.
	/// </summary>
	public static class Input
	{
		internal static bool dole, gore;
		internal static HashSet<KeyCode> pusteni = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only button 0 is ever reported, so other buttons always give false here, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && dole; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && gore; }
		public static bool GetKeyUp(KeyCode key) { return pusteni.Contains(key); }

		internal static void ObrisiJednokratno()
		{
			dole = false;
			gore = false;
			pusteni.Clear();
		}

		internal static void Resetuj()
		{
			ObrisiJednokratno();
			mousePosition = Vector3.zero;
		}
	}

	/// <summary>
	/// One line to the console (Console.Out as it is at the call).
	/// </summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Out.WriteLine(message == null ? "Null" : message.ToString());
		}

		/// <summary>
		/// Written as a plain Log line to Console.Out, with none of the error level Unity's console
		/// gives it.
		/// </summary>
		public static void LogError(object message)
		{
			Log(message);
		}
	}

	public static class RenderSettings
	{
		internal static readonly Color podrazumevano = new Color(0.2f, 0.2f, 0.2f, 1f);

		public static Color ambientLight { get; set; } = podrazumevano;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HeaderAttribute : Attribute
	{
		public readonly string header;

		public HeaderAttribute(string header)
		{
			this.header = header;
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class SpaceAttribute : Attribute
	{
		public readonly float height;

		public SpaceAttribute()
		{
			height = 8f;
		}

		public SpaceAttribute(float height)
		{
			this.height = height;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspectorAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public readonly string tooltip;

		public TooltipAttribute(string tooltip)
		{
			this.tooltip = tooltip;
		}
	}
}
