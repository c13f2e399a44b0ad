// Plain stand-ins for the services the game signs in to, shows ads from and logs to (Google Play
// Games, Unity Ads, AppLovin, Flurry): they log what they are asked. Sign-in succeeds; the
// leaderboard keeps the scores reported to it and prints them when shown.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GooglePlayGames
{
	public class LocalUser
	{
		public bool authenticated;

		public void Authenticate(Action<bool> callback)
		{
			Debug.Log("Play Games: signed in");
			authenticated = true;
			// Sign-in always succeeds here, and at once, unlike Google Play Games, where it can
			// fail.
			callback(true);
		}
	}

	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; internal set; } = new PlayGamesPlatform();
		public readonly LocalUser localUser = new LocalUser();
		public readonly List<long> scores = new List<long>();

		public bool IsAuthenticated() { return localUser.authenticated; }

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			if (localUser.authenticated)
				scores.Add(score);
			Debug.Log("Play Games: score " + score + (localUser.authenticated ? " posted" : " refused, not signed in"));
			callback(localUser.authenticated);
		}

		/// <summary>
		/// Only logs the kept scores, while the real call opens the leaderboard screen.
		/// </summary>
		public void ShowLeaderboardUI() { Debug.Log("Play Games: leaderboard " + string.Join(", ", scores)); }
	}
}

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public static class Advertisement
	{
		internal static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("Unity Ads: initialized");
		}

		public static bool IsReady() { return initialized; }
		/// <summary>
		/// Only logs, while Unity Ads shows a full-screen ad.
		/// </summary>
		public static void Show() { Debug.Log("Unity Ads: interstitial shown"); }
	}
}

public static class AppLovin
{
	internal static bool preloaded;

	public static void SetSdkKey(string key) { Debug.Log("AppLovin: sdk key set"); }
	public static void InitializeSdk() { Debug.Log("AppLovin: initialized"); }

	public static void PreloadInterstitial() { preloaded = true; }
	public static bool HasPreloadedInterstitial() { return preloaded; }

	public static void ShowInterstitial()
	{
		preloaded = false;
		Debug.Log("AppLovin: interstitial shown");
	}
}

namespace Analytics
{
	public enum LogLevel { All }

	public class MonoSingleton<T> where T : new()
	{
		public static T Instance { get; } = new T();
	}

	public class Flurry
	{
		public void SetLogLevel(LogLevel level) { }
		public void StartSession(string iosKey, string androidKey) { Debug.Log("Flurry: session started"); }
		public void BeginLogEvent(string name) { Debug.Log("Flurry: begin " + name); }
		public void EndLogEvent(string name) { Debug.Log("Flurry: end " + name); }
		public void LogEvent(string name) { Debug.Log("Flurry: event " + name); }

		public void LogEvent(string name, Dictionary<string, string> parameters)
		{
			Debug.Log("Flurry: event " + name + " " + string.Join(", ", parameters));
		}

		public void LogError(string id, string message, object target) { Debug.Log("Flurry: error " + id + " " + message); }
	}
}
