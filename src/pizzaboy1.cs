/*
 * Runs a timed sequence: after 10.7 s it hides pizzaboyBox, shows pizza and plays the "idlebaba"
 * clip on animationBaba's Animation. After another 10.7 s, 21.4 s in total, it destroys its own
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pizzaboy1 : MonoBehaviour
{
	public GameObject pizzaboyBox;

	public GameObject pizza;

	public GameObject animationBaba;

	private void Start()
	{
		StartCoroutine("pizzaboy");
	}

	private void Update()
	{
	}

	private IEnumerator pizzaboy()
	{
		// Both waits use scaled time and do not advance while Time.timeScale is 0.
		yield return new WaitForSeconds(10.7f);
		pizzaboyBox.SetActive(false);
		pizza.SetActive(true);
		animationBaba.GetComponent<Animation>().Play("idlebaba");
		yield return new WaitForSeconds(10.7f);
		Object.Destroy(gameObject);
	}
}
