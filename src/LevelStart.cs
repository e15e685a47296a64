/*
 * Shows MD when the scene starts, then after three seconds hides it, enables the BoxCollider on
 * the object tagged "pause" and enables the TimeController on the main camera. Update recomputes a
 * mouse ray every frame and stores it in ray; nothing else here reads it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelStart : MonoBehaviour
{
	public GameObject MD;

	public GameObject LSB;

	public GameObject Loading;

	public GameObject pizzaWalkChar;

	public Camera cam;

	public GameObject personwalk;

	public GameObject person2;

	private RaycastHit hit;

	private Ray ray;

	public GameObject bull1;

	public GameObject bull2;

	private void Start()
	{
		MD.SetActive(true);
		StartCoroutine("levelStart");
	}

	private void Update()
	{
		ray = cam.ScreenPointToRay(Input.mousePosition);
	}

	private IEnumerator levelStart()
	{
		// The wait uses scaled time, so it only elapses while Time.timeScale is above zero.
		yield return new WaitForSeconds(3f);
		MD.SetActive(false);
		GameObject.FindWithTag("pause").GetComponent<BoxCollider>().enabled = true;
		GameObject.FindWithTag("MainCamera").GetComponent<TimeController>().enabled = true;
	}
}
