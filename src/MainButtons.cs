using UnityEngine;

public class MainButtons : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	/// <summary>
	/// The Play button: loads the level selection, build index 2.
	/// </summary>
	public void Btn_Play()
	{
		Application.LoadLevel(2);
	}
}
