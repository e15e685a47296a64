using UnityEngine;

/// <summary>
/// Turns its object to face the target each frame while enabled.
/// </summary>
public class LookAtTarget : MonoBehaviour
{
	public Transform target;

	void Update ()
	{
		transform.LookAt(target);
	}
}
