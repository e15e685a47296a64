/*
 * Thirty seconds after starting, destroys its own object, calls SetTar2 upwards from the main
 * camera object and reactivates gamecontrols.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pizaboywalk : MonoBehaviour
{
	public GameObject gamecontrols;

	private void Start()
	{
		StartCoroutine("endWalk");
	}

	private void Update()
	{
	}

	private IEnumerator endWalk()
	{
		yield return new WaitForSeconds(30f);
		// Destroy takes effect at the end of the frame, so the two lines below it still run.
		Object.Destroy(gameObject);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar2");
		gamecontrols.SetActive(true);
	}
}
