using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the game's scenes in code from the real classes, as Unity would load them from the
/// build: 1 the main menu, 2 the level selection, 3 the first fight level.
/// </summary>
public static class Scenes
{
	public static MainButtons menu;
	public static LevelSelection selection;
	public static heroattack hero;
	public static GameDialogs dialogs;

	public static void Register()
	{
		Host.scenes[1] = MainMenu;
		Host.scenes[2] = LevelSelectionScreen;
		Host.scenes[3] = FightLevel;
	}

	public static GameObject Make(string name, Vector3 position, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = position;
		go.SetActive(active);
		return go;
	}

	public static GameObject MainCamera(Vector3 position)
	{
		GameObject cam = Make("Main Camera", position);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	static void MainMenu()
	{
		MainCamera(Vector3.zero);
		menu = Make("Menu", Vector3.zero).AddComponent<MainButtons>();
	}

	/// <summary>
	/// Sixteen level buttons, each with its lock icon as child 0; only the first is open.
	/// </summary>
	static void LevelSelectionScreen()
	{
		MainCamera(Vector3.zero);
		GameObject screen = Make("LevelSelection", Vector3.zero);
		screen.AddComponent<AudioSource>();
		selection = screen.AddComponent<LevelSelection>();
		selection.loading = Make("loading", Vector3.zero, null, false);
		selection.bsound = new AudioClip { name = "click" };
		selection.levels = new GameObject[16];
		for (int i = 0; i < 16; i++)
		{
			selection.levels[i] = Make("level" + (i + 1), Vector3.zero, screen.transform);
			selection.levels[i].AddComponent<Button>().enabled = i == 0;
			Make("lock", Vector3.zero, selection.levels[i].transform, i > 0);
		}
	}

	/// <summary>
	/// The hero among ten enemies: enemy1 in front of him, enemy2 on his right and enemy3 on his
	/// left, the rest far off on a street path. The hero model turns to what it hits; its ray cube
	/// stays with the player, who turns only by the joystick.
	/// </summary>
	public static void FightLevel()
	{
		GameObject cam = MainCamera(new Vector3(0, 3, -5));
		dialogs = cam.AddComponent<GameDialogs>();
		dialogs.failedDialog = Make("failed dialog", Vector3.zero, null, false);
		dialogs.successDialog = Make("success dialog", Vector3.zero, null, false);
		GameObject player = Make("Player", Vector3.zero);
		GameObject heroModel = Make("hero", Vector3.zero, player.transform);
		heroModel.AddComponent<Animation>();
		heroModel.AddComponent<AudioSource>();
		heroModel.AddComponent<herohealth>();
		hero = heroModel.AddComponent<heroattack>();
		hero.raycube = Make("raycube", Vector3.zero, player.transform);
		hero.MainCamera = hero.MainCamer1 = cam;
		hero.cam4 = Make("cam4", new Vector3(0, 2, 3), null, false);
		CameraTargets follow = cam.AddComponent<CameraTargets>();
		follow.offset = new Vector3(0, 3, -5);
		follow.setTarTarget = Make("fight view", new Vector3(0, 1, 0), player.transform).transform;
		follow.setTar2Target = follow.hitTarget = player.transform;
		follow.setTar4Target = hero.cam4.transform;
		hero.target = Make("kills", Vector3.zero).AddComponent<TextMesh>();
		hero.theNewMaterial = new Material { name = "bruised" };
		hero.particlesPos = Make("particlesPos", new Vector3(0, 1, 0.5f), heroModel.transform);
		hero.chunks2 = Make("chunks", Vector3.zero, null, false);
		hero.hitsound = new AudioClip { name = "punch" };
		hero.hitsound2 = new AudioClip { name = "kick" };
		hero.hitsound3 = new AudioClip { name = "hit" };
		hero.Joystick = Make("joystick", Vector3.zero);
		hero.joystick2 = Make("joystick2", Vector3.zero, null, false);
		hero.sitbtn = Make("sit", Vector3.zero);
		hero.standbtn = Make("stand", Vector3.zero, null, false);
		hero.punchBtn = Make("punch", Vector3.zero);
		hero.punchbtn2 = Make("punch2", Vector3.zero, null, false);
		hero.punchbtn3 = Make("punch3", Vector3.zero, null, false);
		hero.punchbtn4 = Make("punch4", Vector3.zero, null, false);
		hero.punchbtn5 = Make("punch5", Vector3.zero, null, false);
		hero.punchbtn6 = Make("punch6", Vector3.zero, null, false);
		hero.kickbtn = Make("kick", Vector3.zero);
		hero.kickbtn2 = Make("kick2", Vector3.zero, null, false);
		hero.kickbtn3 = Make("kick3", Vector3.zero, null, false);
		hero.kickbtn4 = Make("kick4", Vector3.zero, null, false);
		hero.kickbtn5 = Make("kick5", Vector3.zero, null, false);
		PathShow street = Make("street", new Vector3(15, 0, 15)).AddComponent<PathShow>();
		foreach (Vector3 point in new[] { new Vector3(12, 0, 12), new Vector3(24, 0, 12), new Vector3(24, 0, 24), new Vector3(12, 0, 24) })
		{
			Make("point", point, street.transform);
		}
		Vector3[] places = { new Vector3(0, 0, 0.8f), new Vector3(0.8f, 0, 0), new Vector3(-0.8f, 0, 0) };
		Type[] scripts = { typeof(attacking), typeof(attacking2), typeof(attacking3), typeof(attacking4), typeof(attacking5),
			typeof(attacking6), typeof(attacking7), typeof(attacking8), typeof(attacking9), typeof(attacking10) };
		for (int n = 1; n <= 10; n++)
		{
			GameObject enemy = Enemy(n, n <= 3 ? places[n - 1] : new Vector3(10 + 2 * n, 0, 12), scripts[n - 1], heroModel, cam, street);
			typeof(heroattack).GetField("Enemy" + n).SetValue(hero, enemy);
		}
	}

	/// <summary>
	/// An enemy as its prefab holds it: collider, controller, path walker, minimap item, three
	/// coloured body parts, a probe ray cube and its attacking script.
	/// </summary>
	public static GameObject Enemy(int n, Vector3 position, Type script, GameObject hero, GameObject cam, PathShow path)
	{
		GameObject enemy = Make("enemy" + n, position);
		enemy.tag = "Enemy";
		enemy.AddComponent<BoxCollider>().size = new Vector3(0.5f, 2, 0.5f);
		enemy.AddComponent<CharacterController>();
		enemy.AddComponent<Animation>();
		enemy.AddComponent<AudioSource>();
		enemy.AddComponent<bl_MiniMapItem>();
		CharterScript walker = enemy.AddComponent<CharterScript>();
		walker.path = path;
		walker.speed = 1.5f;
		foreach (string part in new[] { "head", "body", "legs" })
		{
			Make(part, position, enemy.transform).AddComponent<Renderer>().material = new Material { name = "skin" };
		}
		GameObject raycube = Make("raycube", position, enemy.transform);
		object attack = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(enemy, null);
		script.GetField("hero").SetValue(attack, hero);
		script.GetField("mainCamera").SetValue(attack, cam);
		script.GetField("raycube").SetValue(attack, raycube);
		script.GetField("hitsound").SetValue(attack, new AudioClip { name = "strike" });
		return enemy;
	}
}
