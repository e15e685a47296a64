using UnityEngine;

/// <summary>
/// The MainCamera's follow: each message the scripts send makes its target the one followed, and
/// the camera keeps at the offset from it, looking at it.
/// </summary>
public class CameraTargets : MonoBehaviour
{
	public Transform setTarTarget;

	public Transform setTar2Target;

	public Transform setTar4Target;

	public Transform hitTarget;

	public Vector3 offset;

	private Transform followed;

	void SetTar ()
	{
		followed = setTarTarget;
	}

	void SetTar2 ()
	{
		followed = setTar2Target;
	}

	void SetTar4 ()
	{
		followed = setTar4Target;
	}

	void hit ()
	{
		followed = hitTarget;
	}

	void LateUpdate ()
	{
		if (followed != null)
		{
			transform.position = followed.position + offset;
			transform.LookAt(followed);
		}
	}
}
