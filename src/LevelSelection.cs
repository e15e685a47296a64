/*
 * Runs a level-select screen: it reads unlock progress from PlayerPrefs, enables the buttons of
 * unlocked levels, and loads a scene by build index when a level button is clicked. Awake adjusts
 * the stored "LevelOpen" value and copies it into levelOpen. Each frame, Update checks the keys
 * "Level1" to "Level15" and, for each one set to 1, enables the Button on the matching entry of
 * levels and hides that entry's first child. Update also plays bsound on a mouse press whose ray
 * hits any collider. button0 to button14 show loading and then load build indices 3 to 17, each
 * being the button number plus 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
	/// <summary>
	/// Set by Update every frame: true when the ray from the main camera through the mouse hit any
	/// collider.
	/// </summary>
	public bool check;

	public GameObject backBtn;

	public GameObject loading;

	public GameObject left;

	public GameObject rite;

	public GameObject secpart1;

	public GameObject secpart2;

	public GameObject lev;

	private RaycastHit hit;

	public GameObject button01;

	/// <summary>
	/// Indexed by level number; Update reaches entries 1 to 15, so the array needs at least 16
	/// entries, each with a Button and a first child that serves as the lock icon; entry 0 is never
	/// touched here.
	/// </summary>
	public GameObject[] levels;

	/// <summary>
	/// Scratch reference, overwritten for each unlocked level and used only to hide that level's
	/// first child.
	/// </summary>
	private GameObject lockicon;

	/// <summary>
	/// Holds the stored value after Awake's adjustment; nothing else in this class reads it.
	/// </summary>
	public int levelOpen;

	public AudioClip bsound;

	/// <summary>
	/// Both Android fields are assigned only in Start on Android and stay null on other platforms.
	/// </summary>
	private AndroidJavaClass exitClass;

	private AndroidJavaObject exitClassObject;

	/// <summary>
	/// GetInt returns 0 for a missing key, so on a first run "LevelOpen" becomes 1. A stored 16 is
	/// rewritten to 15, and any other value is kept, so 7 stays 7.
	/// </summary>
	private void Awake()
	{
		Debug.Log(PlayerPrefs.GetInt("LevelOpen"));
		if (PlayerPrefs.GetInt("LevelOpen") == 0)
		{
			PlayerPrefs.SetInt("LevelOpen", 1);
		}
		if (PlayerPrefs.GetInt("LevelOpen") == 16)
		{
			PlayerPrefs.SetInt("LevelOpen", 15);
		}
		levelOpen = PlayerPrefs.GetInt("LevelOpen");
	}

	private void Start()
	{
		// Looks up the Java class named in the call, gets an object from its static "instance"
		// method, and calls "CreateExitDialog" on that object.
		if (Application.platform == RuntimePlatform.Android)
		{
			exitClass = new AndroidJavaClass("com.unity.exitdialog.MainActivity");
			exitClassObject = exitClass.CallStatic<AndroidJavaObject>("instance", new object[0]);
			exitClassObject.Call("CreateExitDialog");
		}
	}

	private void Update()
	{
		// Escape on Android loads the build index two below the current scene, so from scene 2 it
		// loads scene 0.
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			Application.LoadLevel(Application.loadedLevel - 2);
		}
		// These checks run every frame, so a key set while this screen is open takes effect on the
		// next frame; this method only enables buttons and hides icons and never reverses either.
		if (PlayerPrefs.GetInt("Level1") == 1)
		{
			levels[1].GetComponent<Button>().enabled = true;
			lockicon = levels[1].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level2") == 1)
		{
			levels[2].GetComponent<Button>().enabled = true;
			lockicon = levels[2].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level3") == 1)
		{
			levels[3].GetComponent<Button>().enabled = true;
			lockicon = levels[3].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level4") == 1)
		{
			levels[4].GetComponent<Button>().enabled = true;
			lockicon = levels[4].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level5") == 1)
		{
			levels[5].GetComponent<Button>().enabled = true;
			lockicon = levels[5].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level6") == 1)
		{
			levels[6].GetComponent<Button>().enabled = true;
			lockicon = levels[6].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level7") == 1)
		{
			levels[7].GetComponent<Button>().enabled = true;
			lockicon = levels[7].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level8") == 1)
		{
			levels[8].GetComponent<Button>().enabled = true;
			lockicon = levels[8].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level9") == 1)
		{
			levels[9].GetComponent<Button>().enabled = true;
			lockicon = levels[9].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level10") == 1)
		{
			levels[10].GetComponent<Button>().enabled = true;
			lockicon = levels[10].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level11") == 1)
		{
			levels[11].GetComponent<Button>().enabled = true;
			lockicon = levels[11].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level12") == 1)
		{
			levels[12].GetComponent<Button>().enabled = true;
			lockicon = levels[12].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level13") == 1)
		{
			levels[13].GetComponent<Button>().enabled = true;
			lockicon = levels[13].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level14") == 1)
		{
			levels[14].GetComponent<Button>().enabled = true;
			lockicon = levels[14].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		if (PlayerPrefs.GetInt("Level15") == 1)
		{
			levels[15].GetComponent<Button>().enabled = true;
			lockicon = levels[15].transform.GetChild(0).gameObject;
			lockicon.SetActive(false);
		}
		// Needs a camera tagged MainCamera. Only whether the ray hit is used; the object it hit is
		// not inspected.
		check = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
		if (check && Input.GetMouseButtonDown(0))
		{
			GetComponent<AudioSource>().PlayOneShot(bsound);
		}
	}

	/// <summary>
	/// Public for UI OnClick hooks. Activates the loading object before loading build index 3; each
	/// later button loads one index higher.
	/// </summary>
	public void button0()
	{
		loading.SetActive(true);
		Application.LoadLevel(3);
	}

	public void button1()
	{
		loading.SetActive(true);
		Application.LoadLevel(4);
	}

	public void button2()
	{
		loading.SetActive(true);
		Application.LoadLevel(5);
	}

	public void button3()
	{
		loading.SetActive(true);
		Application.LoadLevel(6);
	}

	public void button4()
	{
		loading.SetActive(true);
		Application.LoadLevel(7);
	}

	public void button5()
	{
		loading.SetActive(true);
		Application.LoadLevel(8);
	}

	public void button6()
	{
		loading.SetActive(true);
		Application.LoadLevel(9);
	}

	public void button7()
	{
		loading.SetActive(true);
		Application.LoadLevel(10);
	}

	public void button8()
	{
		loading.SetActive(true);
		Application.LoadLevel(11);
	}

	public void button9()
	{
		loading.SetActive(true);
		Application.LoadLevel(12);
	}

	public void button10()
	{
		loading.SetActive(true);
		Application.LoadLevel(13);
	}

	public void button11()
	{
		loading.SetActive(true);
		Application.LoadLevel(14);
	}

	public void button12()
	{
		loading.SetActive(true);
		Application.LoadLevel(15);
	}

	public void button13()
	{
		loading.SetActive(true);
		Application.LoadLevel(16);
	}

	public void button14()
	{
		loading.SetActive(true);
		Application.LoadLevel(17);
	}

	/// <summary>
	/// Loads build index 1 directly, without showing the loading object.
	/// </summary>
	public void backbuttton()
	{
		Application.LoadLevel(1);
	}
}
