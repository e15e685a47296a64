using UnityEngine;

/// <summary>
/// The level clock. LevelStart switches it on when the intro ends, and it starts the time bar.
/// </summary>
public class TimeController : MonoBehaviour
{
	public static bool levelCompl;

	public static int counter;

	void Start ()
	{
		bar2.playerHealth = true;
	}
}
