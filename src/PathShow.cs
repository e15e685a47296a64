/*
 * In the editor, draws gizmo lines between this object's child transforms in hierarchy order,
 * rebuilding the list on each draw.
 */
using UnityEngine;

public class PathShow : MonoBehaviour
{
	public Transform[] AllPaths;

	public Color Cgizmoz;

	private void OnDrawGizmos()
	{
		AllPaths = transform.GetComponentsInChildren<Transform>();
		for (int i = 0; i < AllPaths.Length; i++)
		{
			// Index 0 is this transform itself, so the first line joins entries 1 and 2, and the
			// root gets no segment.
			if (i > 1 && AllPaths[i] != transform)
			{
				Gizmos.DrawLine(AllPaths[i - 1].position, AllPaths[i].position);
			}
		}
	}
}
