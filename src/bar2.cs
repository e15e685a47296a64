/*
 * Shrinks this object's x scale as a bar while the static playerHealth flag is set, then shows the
 * failure dialog and freezes time once the scale reaches zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class bar2 : MonoBehaviour
{	
	public static bool gamepaused;
	public static bool playerHealth;
	public static bool barstop = false;
	
	// Use this for initialization
	void Start ()
	{
		playerHealth = false;
		gamepaused = false;
		barstop = false;
		transform.localScale = new Vector3(0.73191f, 1f, 0.005145343f);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (playerHealth)
		{
			// The shrink is a fixed amount per frame, so from 0.73191 the bar empties after about
			// 2440 frames, and the time that takes depends on frame rate.
			transform.localScale += new Vector3(-0.0003f, 0, 0);
		}

		if (transform.localScale.x <= 0)
		{
			playerHealth = false;
			StartCoroutine("lvlfailed");
		}
	}
	
	private IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.FindWithTag("MainCamera").gameObject.GetComponent<GameDialogs>().Dia_Failed();
		Time.timeScale = 0;
	}
}
