using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game as the engine and a player would: from the main menu to the first fight level,
/// punching until the level is won, then back to the level selection. What a player sees goes to
/// standard output; the scripts' own log goes to standard error.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel(1);
		Host.Step();
		Console.WriteLine("Main menu (build index " + Application.loadedLevel + ")");
		Scenes.menu.Btn_Play();
		Host.Step();
		Host.Step();
		Console.WriteLine("Level selection (build index " + Application.loadedLevel + "), levels open: " + PlayerPrefs.GetInt("LevelOpen"));
		Scenes.selection.button0();
		Host.Step();
		Console.WriteLine("Fight level (build index " + Application.loadedLevel + ")");
		heroattack hero = Scenes.hero;
		GameObject[] punchButtons = { hero.punchBtn, hero.punchbtn2, hero.punchbtn3, hero.punchbtn4, hero.punchbtn5, hero.punchbtn6 };
		GameObject[] enemies = { hero.Enemy1, hero.Enemy2, hero.Enemy3 };
		bool[] down = new bool[enemies.Length];
		while (!Scenes.dialogs.successDialog.activeSelf && Time.time < 60)
		{
			if (punchButtons.Any(button => button.activeSelf))
			{
				Console.WriteLine("  punch");
				hero.punchButton();
			}
			Host.Step();
			for (int i = 0; i < enemies.Length; i++)
			{
				if (!down[i] && enemies[i].GetComponent<Animation>().IsPlaying("dieforward"))
				{
					down[i] = true;
					Host.Step();
					Console.WriteLine("  " + enemies[i].name + " is down, kills: " + hero.target.text);
				}
			}
		}
		Console.WriteLine(Scenes.dialogs.successDialog.activeSelf ? "Success dialog: level won" : "The level was not won");
		// The dialog's button leaves it: time runs again and the level selection loads.
		Time.timeScale = 1;
		Application.LoadLevel(2);
		Host.Step();
		Host.Step();
		GameObject second = Scenes.selection.levels[1];
		bool open = second.GetComponent<Button>().enabled && !second.transform.GetChild(0).gameObject.activeSelf;
		Console.WriteLine("Level selection (build index " + Application.loadedLevel + "): second level " + (open ? "unlocked" : "still locked"));
	}
}
