/*
 * Reports whether the mouse is over a given object: it casts a ray from the pointer through
 * Camera.main or a supplied camera and compares the GameObject of the first collider hit. The
 * static HitChecker overloads go through mybutton, the instance set in Start, so a Mybutton must
 * be in the scene and started before they are called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mybutton : MonoBehaviour
{
	private RaycastHit hit;

	private Ray ray;

	public static Mybutton mybutton;

	private void Start()
	{
		mybutton = this;
	}

	public static bool HitChecker(GameObject button)
	{
		return mybutton.Basichit(button);
	}

	public static bool HitChecker(GameObject button, Camera hcamera)
	{
		return mybutton.Basichit(button, hcamera);
	}

	public bool Basichit(GameObject button)
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only the hit collider's own GameObject is compared, so a hit on a child collider of the
		// button returns false.
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.collider.gameObject == button)
			{
				return true;
			}
			return false;
		}
		return false;
	}

	public bool Basichit(GameObject button, Camera camera)
	{
		ray = camera.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
			if (hit.collider.gameObject == button)
			{
				return true;
			}
			return false;
		}
		return false;
	}
}
