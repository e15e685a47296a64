using UnityEngine;

public class PathShow : MonoBehaviour
{
	public Transform[] AllPaths;

	public Color Cgizmoz;

	private void OnDrawGizmos()
	{
		// Index 0 is this transform itself, so lines join the children 1→2, 2→3 and so on, in
		// hierarchy order.
		AllPaths = base.transform.GetComponentsInChildren<Transform>();
		for (int i = 0; i < AllPaths.Length; i++)
		{
			if (i > 1 && AllPaths[i] != base.transform)
			{
				int num = i - 1;
				Gizmos.DrawLine(AllPaths[num].position, AllPaths[i].position);
			}
		}
	}
}
