using UnityEngine;

public class CheckRating : MonoBehaviour {

	public GameObject incentiveRating;
	// Use this for initialization
	void Start () {
	
		Debug.Log ("Value : "+PlayerPrefs.GetString("CanshowCustomPopup"));
		// Only the exact, case-sensitive value "YES" shows the prompt.
		if(PlayerPrefs.GetString("CanshowCustomPopup") == "YES")
		{
			incentiveRating.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
