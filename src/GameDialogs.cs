using UnityEngine;

/// <summary>
/// The MainCamera's dialogs that end a level. A won level is saved, so the level selection unlocks
/// the next one.
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject failedDialog;

	public GameObject successDialog;

	public void Dia_Failed()
	{
		failedDialog.SetActive(true);
	}

	/// <summary>
	/// levels[N]'s button loads build index N + 3, so winning build index b unlocks levels[b - 2].
	/// </summary>
	public void Dia_Success()
	{
		successDialog.SetActive(true);
		PlayerPrefs.SetInt("Level" + (Application.loadedLevel - 2), 1);
	}
}
