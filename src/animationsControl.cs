using UnityEngine;

/// <summary>
/// While the alarm is on, the enemies wait less between strikes.
/// </summary>
public class animationsControl : MonoBehaviour
{
	public static bool alarmOn;
}
