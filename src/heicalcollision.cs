/*
 * Handles the player vehicle's triggers and collisions in a parking level. Entering a named
 * trigger zone can snap the vehicle onto a reference transform, freeze it by making its Rigidbody
 * kinematic, swap which arrows and zones are active, and hide gamecontrol. Parking, Parking2,
 * Parking3 and Parking4 each run once, guarded by their done flags. Parking5, "destination" and
 * the shared TimeController.levelCompl flag start levelComplete. A "cars" trigger, or a solid hit
 * on anything not tagged ground, destination or parkref, starts levelFailed. Both coroutines end
 * by showing a GameDialogs dialog on the main camera and setting Time.timeScale to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class heicalcollision : MonoBehaviour
{
	private int life = 150;

	private RaycastHit hit;

	public GameObject parking;

	public GameObject parking3;

	/// <summary>
	/// Static, so it is shared by every instance and keeps its value across scene loads; Start
	/// resets it to false.
	/// </summary>
	public static bool pizzaboy = false;

	public GameObject destinationPoint;

	public GameObject parkingRef;

	public GameObject parkingRef2;

	public GameObject parkingRef4;

	private Camera cam;

	public GameObject[] playerLife;

	public AudioClip completeSound;

	public AudioClip crash;

	public GameObject arrow1;

	public GameObject arrow2;

	public GameObject arrow3;

	public GameObject arrow4;

	public GameObject parking22;

	public GameObject parking33;

	public GameObject parking44;

	public GameObject wall2;

	public GameObject liefs;

	/// <summary>
	/// The done flags make each zone's handling run at most once per instance; only parkingDone is
	/// reset explicitly in Start.
	/// </summary>
	private bool parking3Done;

	private bool parking2Done;

	private bool parking4Done;

	private bool parkingDone;

	public GameObject gamecontrol;

	public GameObject vanObj;

	public GameObject hukIcon;

	public int lifeCount;

	private bool isCollided;

	public AudioClip failSound;

	private void Start()
	{
		parkingDone = false;
		pizzaboy = false;
		// Requires an active object tagged "pause"; if none is found, this line throws.
		GameObject.FindWithTag("pause").SetActive(true);
		cam = GameObject.FindWithTag("MainCamera").GetComponent<Camera>();
	}

	private void Update()
	{
		// This is polled every frame, so while the flag stays true a new levelComplete coroutine
		// starts on every frame.
		if (TimeController.levelCompl)
		{
			StartCoroutine("levelComplete");
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		// The other object must carry a CharterScript, which is disabled here; this vehicle is
		// then frozen before the failure sequence starts.
		if (col.tag == "cars")
		{
			transform.GetComponent<Rigidbody>().isKinematic = true;
			col.gameObject.GetComponent<CharterScript>().enabled = false;
			StartCoroutine("levelFailed");
		}
		if (col.name == "destination")
		{
			transform.GetComponent<Rigidbody>().isKinematic = true;
			StartCoroutine("levelComplete");
		}
		// The "Parking" zone ends driving: it hides the zone and vanObj, freezes the vehicle,
		// shows destinationPoint and sets the shared pizzaboy flag.
		if (col.name == "Parking" && !parkingDone)
		{
			col.gameObject.SetActive(false);
			vanObj.SetActive(false);
			transform.GetComponent<Rigidbody>().isKinematic = true;
			// Disabling this component stops Update here, so the level-complete poll no longer
			// starts levelComplete from this script.
			transform.GetComponent<heicalcollision>().enabled = false;
			destinationPoint.SetActive(true);
			gamecontrol.SetActive(false);
			pizzaboy = true;
			parkingDone = true;
		}
		if (col.name == "Parking3" && !parking3Done)
		{
			// Takes x and z from parkingRef but keeps the vehicle's own height: with the reference
			// at (5, 0, 12) and the vehicle at y 0.4, the result is (5, 0.4, 12). The rotation is
			// copied as it is.
			transform.position = new Vector3(parkingRef.transform.position.x, transform.position.y, parkingRef.transform.position.z);
			transform.rotation = parkingRef.transform.rotation;
			col.gameObject.SetActive(false);
			// Writes 2 into the shared TimeController.counter.
			TimeController.counter = 2;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			arrow3.SetActive(false);
			arrow4.SetActive(true);
			// Calls SetTar on the components of the main camera object and on those of its
			// parents.
			GameObject.FindWithTag("MainCamera").SendMessageUpwards("SetTar");
			parking44.SetActive(true);
			gamecontrol.SetActive(false);
			parking3Done = true;
		}
		// Parking2 activates parking33 and shows arrow3 in place of arrow2, then hides its own
		// zone.
		if (col.name == "Parking2" && !parking2Done)
		{
			transform.position = new Vector3(parkingRef2.transform.position.x, transform.position.y, parkingRef2.transform.position.z);
			transform.rotation = parkingRef2.transform.rotation;
			transform.GetComponent<Rigidbody>().isKinematic = true;
			gamecontrol.SetActive(false);
			parking33.SetActive(true);
			arrow2.SetActive(false);
			arrow3.SetActive(true);
			col.gameObject.SetActive(false);
			parking2Done = true;
		}
		// Parking4 and Parking5 both snap the vehicle onto parkingRef4.
		if (col.name == "Parking4" && !parking4Done)
		{
			parking44.SetActive(true);
			arrow3.SetActive(false);
			col.gameObject.SetActive(false);
			transform.GetComponent<Rigidbody>().isKinematic = true;
			gamecontrol.SetActive(false);
			transform.position = new Vector3(parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
			transform.rotation = parkingRef4.transform.rotation;
			parking4Done = true;
		}
		// Parking5 has no done flag, so each entry starts another levelComplete.
		if (col.name == "Parking5")
		{
			col.gameObject.SetActive(false);
			transform.GetComponent<Rigidbody>().isKinematic = true;
			gamecontrol.SetActive(false);
			transform.position = new Vector3(parkingRef4.transform.position.x, transform.position.y, parkingRef4.transform.position.z);
			transform.rotation = parkingRef4.transform.rotation;
			StartCoroutine("levelComplete");
		}
	}

	/// <summary>
	/// Waits 3 s of scaled time in total, then freezes the vehicle, plays completeSound, shows the
	/// success dialog and hides gamecontrol. Setting timeScale to 0 comes last, so scaled waits in
	/// other coroutines stop elapsing.
	/// </summary>
	private IEnumerator levelComplete()
	{
		yield return new WaitForSeconds(2f);
		yield return new WaitForSeconds(1f);
		transform.GetComponent<Rigidbody>().isKinematic = true;
		GetComponent<AudioSource>().clip = completeSound;
		GetComponent<AudioSource>().PlayOneShot(completeSound);
		cam.GetComponent<GameDialogs>().Dia_Success();
		gamecontrol.SetActive(false);
		Time.timeScale = 0f;
	}

	private void OnCollisionEnter(Collision col)
	{
		// isCollided stops repeated failures during one contact until OnCollisionExit clears it.
		if (col.collider.tag != "ground" && col.collider.tag != "destination" && col.collider.tag != "parkref" && !isCollided)
		{
			Debug.Log("Bus Takra with Cone " + life);
			StartCoroutine("levelFailed");
			isCollided = true;
		}
		if (col.collider.name == "cone")
		{
			Debug.Log("Bus Takra with Cone");
		}
	}

	/// <summary>
	/// After 0.02 s it sends "hit" up from the main camera, freezes the vehicle and disables this
	/// component so Update stops polling. After a further 10.5 s of scaled time it shows the
	/// failure dialog, sets timeScale to 0 and plays failSound.
	/// </summary>
	private IEnumerator levelFailed()
	{
		yield return new WaitForSeconds(0.02f);
		GameObject.FindWithTag("MainCamera").SendMessageUpwards("hit");
		GetComponent<Rigidbody>().isKinematic = true;
		transform.GetComponent<heicalcollision>().enabled = false;
		yield return new WaitForSeconds(10f);
		yield return new WaitForSeconds(0.5f);
		GameObject.FindWithTag("MainCamera").GetComponent<GameDialogs>().Dia_Failed();
		Time.timeScale = 0f;
		Debug.Log("Bhai g dobara start karo");
		GetComponent<AudioSource>().clip = failSound;
		GetComponent<AudioSource>().PlayOneShot(failSound);
	}

	/// <summary>
	/// Leaving contact with any collider not tagged ground clears isCollided, so the next
	/// qualifying hit can start levelFailed again.
	/// </summary>
	private void OnCollisionExit(Collision col)
	{
		if (col.collider.tag != "ground")
		{
			isCollided = false;
		}
	}
}
