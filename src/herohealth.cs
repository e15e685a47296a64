using UnityEngine;

/// <summary>
/// The hero's strikes taken, counted by every enemy that strikes him: the fifth kills him.
/// </summary>
public class herohealth : MonoBehaviour
{
	public static int lifecount;

	void Start ()
	{
		lifecount = 0;
	}
}
