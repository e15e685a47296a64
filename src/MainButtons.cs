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
	/// Calling this has no effect, because all three methods have empty bodies.
	/// </summary>
	public void Btn_Play()
	{
	}
}
