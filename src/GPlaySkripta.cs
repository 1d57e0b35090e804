using UnityEngine;

/// <summary>
/// Leaderboard-i mini igrica (0 Connect, 1 Tower) preko Unity-jevog Social.
/// </summary>
public class GPlaySkripta : MonoBehaviour
{
	public string[] tabele;

	public void ShowLeaderBoard(int tabela)
	{
		Debug.Log("Leaderboard " + tabele[tabela]);
		Social.ShowLeaderboardUI();
	}

	public void PublishScore(int tabela, int skor)
	{
		Social.ReportScore(skor, tabele[tabela], uspeh => Debug.Log("Skor poslat: " + uspeh));
	}
}
