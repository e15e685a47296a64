using UnityEngine;

/// <summary>
/// The player's trigger: the enemy whose collider entered it last is the detected one, by its
/// PlayerDetector number.
/// </summary>
public class DetectEnemyNum : MonoBehaviour
{
	public static int enemyTag;

	void OnTriggerEnter (Collider other)
	{
		PlayerDetector detector = other.GetComponent<PlayerDetector>();
		if (detector != null)
		{
			enemyTag = detector.tag;
		}
	}
}
