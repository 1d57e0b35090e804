// Stand-in for Google Play Games leaderboards behind Unity's Social: keeps and prints the best score of each board.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Social
	{
		static SortedDictionary<string, long> najbolji = new SortedDictionary<string, long>(StringComparer.Ordinal);

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			long stari;
			if (!najbolji.TryGetValue(board, out stari) || score > stari)
				najbolji[board] = score;
			Debug.Log("Leaderboard " + board + ": " + score + " (najbolji " + najbolji[board] + ")");
			if (callback != null)
				callback(true);
		}

		public static void ShowLeaderboardUI()
		{
			if (najbolji.Count == 0)
				Debug.Log("Leaderboard: jos nema rezultata (no scores yet)");
			foreach (KeyValuePair<string, long> par in najbolji)
				Debug.Log("Leaderboard " + par.Key + ": " + par.Value);
		}

		internal static void Obrisi()
		{
			najbolji.Clear();
		}
	}
}
