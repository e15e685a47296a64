/*
 * Loads the menu and level-selection scenes through the registered builders. It checks the button
 * handlers, unlocks read from PlayerPrefs, the Android back key and exit dialog, click sounds, the
 * rating prompt, Mybutton's ray hit test and UIViewport's rect. LoadSelection registers the
 * builders, loads build index 2 and steps twice. It can be called again within a test to rebuild
 * the selection from the saved prefs.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// The menus and screen-space helpers: main menu, level selection, rating prompt, button hit test
/// and viewport camera.
/// </summary>
public class MenuTests : EngineTest
{
	void LoadSelection()
	{
		Scenes.Register();
		Application.LoadLevel(2);
		Host.Step();
		Host.Step();
	}

	[Fact]
	public void PlayLoadsTheLevelSelection()
	{
		Scenes.Register();
		Application.LoadLevel(1);
		Host.Step();
		// Play on the menu at index 1 loads index 2 within one frame.
		Scenes.menu.Btn_Play();
		Host.Step();
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Scenes.selection);
	}

	[Fact]
	public void LevelSelectionOpensTheFirstLevelAndUnlocksSavedOnes()
	{
		// Opening the selection saves LevelOpen as 1. Saving Level3 then unlocks button 3 on the
		// next frame with its first child hidden, while button 4 stays disabled with that child
		// shown.
		LoadSelection();
		Assert.Equal(1, PlayerPrefs.GetInt("LevelOpen"));
		PlayerPrefs.SetInt("Level3", 1);
		Host.Step();
		Assert.True(Scenes.selection.levels[3].GetComponent<Button>().enabled);
		Assert.False(Scenes.selection.levels[3].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(Scenes.selection.levels[4].GetComponent<Button>().enabled);
		Assert.True(Scenes.selection.levels[4].transform.GetChild(0).gameObject.activeSelf);
		// A saved LevelOpen of 16 is read back as 15 after the selection is rebuilt.
		PlayerPrefs.SetInt("LevelOpen", 16);
		LoadSelection();
		Assert.Equal(15, Scenes.selection.levelOpen);
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelsAndBackReturnsToTheMenu()
	{
		LoadSelection();
		// button0 shows the loading object and loads index 3 and button14 loads 17, so level
		// button n loads index n + 3; back loads index 1.
		Scenes.selection.button0();
		Assert.True(Scenes.selection.loading.activeSelf);
		Assert.Equal(3, Application.loadedLevel);
		LoadSelection();
		Scenes.selection.button14();
		Assert.Equal(17, Application.loadedLevel);
		LoadSelection();
		Scenes.selection.backbuttton();
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void OnAndroidEscapeGoesBackTwoAndTheExitDialogIsAskedFor()
	{
		Host.SetPlatform(RuntimePlatform.Android);
		// Debug.Log writes each Java call to Console.Error, so that stream is swapped for a
		// StringWriter while loading. The finally restores it even if loading throws.
		TextWriter log = System.Console.Error;
		StringWriter javaLog = new StringWriter();
		System.Console.SetError(javaLog);
		try
		{
			LoadSelection();
		}
		finally
		{
			System.Console.SetError(log);
		}
		// CallStatic logs the class name with "instance()" and returns an object named after that
		// call, so a later Call on it logs "CreateExitDialog()".
		Assert.Contains("com.unity.exitdialog.MainActivity.instance()", javaLog.ToString());
		Assert.Contains("CreateExitDialog()", javaLog.ToString());
		// On Android, releasing Escape in the selection loads index 0 after one frame.
		Host.KeyUp(KeyCode.Escape);
		Host.Step();
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void PressOverAColliderPlaysTheClickSound()
	{
		LoadSelection();
		Make("back", new Vector3(0, 0, 5)).AddComponent<BoxCollider>();
		AudioSource audio = Scenes.selection.GetComponent<AudioSource>();
		// A click near the corner misses the box at (0, 0, 5) and plays nothing, while a click at
		// the screen centre hits it and plays bsound.
		Host.Click(new Vector3(10, 10, 0));
		Host.Step();
		Assert.Null(audio.lastPlayed);
		Host.Click(new Vector3(640, 360, 0));
		Host.Step();
		Assert.Same(Scenes.selection.bsound, audio.lastPlayed);
	}

	[Theory]
	[InlineData("YES", true)]
	[InlineData("yes", false)]
	public void RatingPromptShowsOnlyForYes(string saved, bool shown)
	{
		PlayerPrefs.SetString("CanshowCustomPopup", saved);
		GameObject panel = Make("incentive", Vector3.zero, null, false);
		Make("rating", Vector3.zero).AddComponent<CheckRating>().incentiveRating = panel;
		Host.Step();
		Assert.Equal(shown, panel.activeSelf);
	}

	[Fact]
	public void HitCheckerIsTrueOnlyOverTheButtonItself()
	{
		// From a camera at the origin, the ray through the screen centre enters the unit box at z
		// = 4.5, so HitChecker is true. The other camera at z = -5 also reaches it on its own
		// centre ray.
		MainCamera(Vector3.zero);
		Camera other = Make("ui camera", new Vector3(0, 0, -5)).AddComponent<Camera>();
		GameObject button = Make("button", new Vector3(0, 0, 5));
		button.AddComponent<BoxCollider>();
		button.AddComponent<Mybutton>();
		Make("label", new Vector3(2, 0, 5), button.transform).AddComponent<BoxCollider>();
		Host.Step();
		Host.Click(new Vector3(640, 360, 0));
		Assert.True(Mybutton.HitChecker(button));
		Assert.True(Mybutton.HitChecker(button, other));
		// Clicking over the label at (2, 0, 5) hits the label's own box first, so the check on the
		// parent button is false.
		Host.Click(Camera.main.WorldToScreenPoint(new Vector3(2, 0, 5)));
		Assert.False(Mybutton.HitChecker(button));
		Host.Click(new Vector3(10, 10, 0));
		Assert.False(Mybutton.HitChecker(button));
		Assert.False(Mybutton.HitChecker(button, other));
	}

	[Fact]
	public void ViewportSpansTheCornersOnScreen()
	{
		MainCamera(Vector3.zero);
		// At 10 units ahead a 60 degree camera sees 5.77 units above and below its centre, so these
		// corners stand at a quarter of the screen from each edge.
		float up = (float)(10 * System.Math.Tan(System.Math.PI / 6) / 2), across = up * 1280 / 720;
		GameObject view = Make("minimap camera", Vector3.zero);
		view.AddComponent<Camera>();
		UIViewport viewport = view.AddComponent<UIViewport>();
		viewport.topLeft = Make("top left", new Vector3(-across, up, 10)).transform;
		viewport.bottomRight = Make("bottom right", new Vector3(across, -up, 10)).transform;
		// With fullSize 2, the camera's orthographicSize is expected to be 1.
		viewport.fullSize = 2;
		Host.Step();
		// The corners project to x 0.25 and 0.75 of the width, since 5.13 / (10 × 0.577 × 1.778) =
		// 0.5 and (0.5 + 1) / 2 = 0.75. Their y values are 0.75 and 0.25, so the rect is 0.25,
		// 0.25, 0.5, 0.5.
		Rect rect = view.GetComponent<Camera>().rect;
		Assert.Equal(0.25f, rect.x, 4);
		Assert.Equal(0.25f, rect.y, 4);
		Assert.Equal(0.5f, rect.width, 4);
		Assert.Equal(0.5f, rect.height, 4);
		Assert.Equal(1f, view.GetComponent<Camera>().orthographicSize, 4);
	}
}
