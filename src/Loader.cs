using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loader ekran iz Komunikacije: kada se prikaze, ucitava glavnu scenu.
/// </summary>
public class Loader : MonoBehaviour
{
	void OnEnable()
	{
		SceneManager.LoadScene(2);
	}
}
