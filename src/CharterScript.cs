using UnityEngine;

/// <summary>
/// Walks its object along a path: the PathShow's children in hierarchy order, from the last back
/// to the first.
/// </summary>
public class CharterScript : MonoBehaviour
{
	public PathShow path;

	public float speed = 1f;

	private int point;

	void Update ()
	{
		// Index 0 is the path itself; the points follow it.
		Transform[] points = path.transform.GetComponentsInChildren<Transform>();
		Vector3 target = points[point + 1].position;
		transform.LookAt(target);
		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if (transform.position == target)
		{
			point = (point + 1) % (points.Length - 1);
		}
	}
}
