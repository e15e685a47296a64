/*
 * Builds a fight level at a chosen build index and drives the hero's punch, kick, sit and stand
 * controls and a projectile. It checks which enemy children get the hit material, how the buttons
 * swap, the camera's follow targets, the kill count, the win dialog and the level unlock saved in
 * PlayerPrefs. LoadFight registers Scenes.FightLevel under the index, asks for the load and steps
 * twice before reading Scenes.hero, so every test starts in a built level. The kills needed and
 * the cooldown depend on the build index; KillCountAndCooldownFollowTheBuildIndex fixes both for
 * each index.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scenes;

/// <summary>
/// The fight levels: the hero's attacks, the kill count that wins a level, and his stance, in the
/// example's first fight level (enemy1 in front of the hero, enemy2 on his right, enemy3 on his left).
/// </summary>
public class FightTests : EngineTest
{
	heroattack hero;

	/// <summary>
	/// LoadLevel only records a pending level, which is carried out at the end of a frame. The two
	/// steps let the load happen and the built scene run before hero is read.
	/// </summary>
	void LoadFight(int buildIndex)
	{
		Host.scenes[buildIndex] = Scenes.FightLevel;
		Application.LoadLevel(buildIndex);
		Host.Step();
		Host.Step();
		hero = Scenes.hero;
	}

	/// <summary>
	/// Read from the live camera on each use, so it always matches the offset the level set.
	/// </summary>
	Vector3 Offset => Camera.main.GetComponent<CameraTargets>().offset;

	[Fact]
	public void PunchHitsEveryEnemyInTheRaysAndTheButtonsReturnAfterTheCooldown()
	{
		LoadFight(3);
		CameraTargets follow = Camera.main.GetComponent<CameraTargets>();
		// A punch hides the punch and kick buttons at once. After 0.05 s the "attack2" animation
		// plays and the camera follows the first target.
		hero.punchButton();
		Assert.False(hero.punchBtn.activeSelf);
		Assert.False(hero.kickbtn.activeSelf);
		Host.Run(0.05f);
		Assert.True(hero.GetComponent<Animation>().IsPlaying("attack2"));
		AssertFollows(follow.setTarTarget, Offset);
		// By 0.95 s the first child of each of enemies 1 to 3 has the hit material and the second
		// child does not; enemy 4 is not hit.
		Host.Run(0.9f);
		foreach (GameObject enemy in new[] { hero.Enemy1, hero.Enemy2, hero.Enemy3 })
		{
			Assert.Same(hero.theNewMaterial, enemy.transform.GetChild(0).GetComponent<Renderer>().material);
			Assert.NotSame(hero.theNewMaterial, enemy.transform.GetChild(1).GetComponent<Renderer>().material);
		}
		Assert.NotSame(hero.theNewMaterial, hero.Enemy4.transform.GetChild(0).GetComponent<Renderer>().material);
		// By 1.95 s the second punch button and the kick button are back while the first punch
		// button stays hidden, so the punch combo has moved on.
		Host.Run(1f);
		Assert.True(hero.punchbtn2.activeSelf);
		Assert.True(hero.kickbtn.activeSelf);
		Assert.False(hero.punchBtn.activeSelf);
		// At 2.45 s the camera follows the second target.
		Host.Run(0.5f);
		AssertFollows(follow.setTar2Target, Offset);
	}

	[Fact]
	public void ThirdHitKillsTheEnemyOnceAndRemovesItFiveSecondsLater()
	{
		LoadFight(3);
		GameObject enemy = hero.Enemy1;
		GameObject icon = enemy.GetComponent<bl_MiniMapItem>().icon;
		// Each press waits 2 s, longer than the 0.9 s of hits plus the 1 s cooldown at build index
		// 3, so every press is taken.
		for (int press = 0; press < 3; press++)
		{
			hero.punchButton();
			Host.Run(2f);
		}
		Assert.False(enemy.GetComponent<BoxCollider>().enabled);
		Assert.False(enemy.GetComponent<CharterScript>().enabled);
		Assert.False(enemy.GetComponent<CharacterController>().enabled);
		Assert.False(enemy.GetComponent<attacking>().enabled);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("dieforward"));
		Assert.All(Enumerable.Range(0, 3), i => Assert.Same(hero.theNewMaterial, enemy.transform.GetChild(i).GetComponent<Renderer>().material));
		Host.Run(1f);
		// One second after the kill the target text reads "3" and the object's bool test is still
		// true; it becomes false once the object is destroyed.
		Assert.Equal("3", hero.target.text);
		Assert.True(enemy);
		Host.Run(3f);
		Assert.False(enemy);
		// Four seconds after the kill the enemy is gone and its minimap icon hidden, and the text
		// is unchanged, so the death counted once.
		Assert.False(icon.activeSelf);
		Assert.Equal("3", hero.target.text);
	}

	[Fact]
	public void KickAdvancesItsOwnCombo()
	{
		LoadFight(3);
		// A kick hides the kick and punch buttons. After 2.05 s kickbtn2 and the first punch
		// button are shown, so only the kick combo moved on.
		hero.kickButton();
		Assert.False(hero.kickbtn.activeSelf);
		Assert.False(hero.punchBtn.activeSelf);
		Host.Run(0.05f);
		Assert.True(hero.GetComponent<Animation>().IsPlaying("attack9"));
		Host.Run(2f);
		Assert.True(hero.kickbtn2.activeSelf);
		Assert.True(hero.punchBtn.activeSelf);
		Assert.Same(hero.theNewMaterial, hero.Enemy1.transform.GetChild(0).GetComponent<Renderer>().material);
	}

	/// <summary>
	/// Each row gives the build index, the kills needed and the cooldown. For index 8 the run lasts
	/// 0.91 + 2 - 0.1 = 2.81 s, when the next punch button is still hidden, and it shows by 3.01 s.
	/// </summary>
	[Theory]
	[InlineData(3, 3, 1f)]
	[InlineData(4, 4, 1f)]
	[InlineData(6, 5, 1f)]
	[InlineData(8, 7, 2f)]
	[InlineData(11, 10, 1.5f)]
	[InlineData(13, 8, 1.5f)]
	[InlineData(16, 10, 1f)]
	public void KillCountAndCooldownFollowTheBuildIndex(int buildIndex, int kills, float cooldown)
	{
		LoadFight(buildIndex);
		// One kill short of the goal, so this punch cannot win the level.
		heroattack.EnemyCount = kills - 1;
		hero.punchButton();
		// Three enemies are hit, 0.3 s each, after the 0.01 s wind-up.
		Host.Run(0.91f + cooldown - 0.1f);
		Assert.False(hero.punchbtn2.activeSelf);
		Assert.False(hero.cam4.activeSelf);
		Host.Run(0.2f);
		Assert.True(hero.punchbtn2.activeSelf);
		// Once the count reaches the goal, one frame shows cam4 and hides the punch button again.
		heroattack.EnemyCount = kills;
		Host.Step();
		Assert.True(hero.cam4.activeSelf);
		Assert.False(hero.punchbtn2.activeSelf);
	}

	[Fact]
	public void KillingTheLevelsCountWinsItAndUnlocksTheNextLevel()
	{
		// Registers the builders so the later load of index 2 can build the level selection.
		Scenes.Register();
		LoadFight(3);
		GameObject[] punchButtons = { hero.punchBtn, hero.punchbtn2, hero.punchbtn3, hero.punchbtn4, hero.punchbtn5, hero.punchbtn6 };
		float won = 0;
		// Punches whenever any of the six punch buttons is shown and steps frames until success or
		// 30 s of game time. No button may be shown once the level is won.
		while (!Scenes.dialogs.successDialog.activeSelf && Time.time < 30)
		{
			if (punchButtons.Any(button => button.activeSelf))
			{
				Assert.Equal(0, won);
				hero.punchButton();
			}
			Host.Step();
			// Three kills win at index 3. One frame later cam4 is shown and the joystick and both
			// attack buttons are hidden.
			if (won == 0 && heroattack.EnemyCount == 3)
			{
				won = Time.time;
				Host.Step();
				Assert.True(hero.cam4.activeSelf);
				Assert.False(hero.Joystick.activeSelf);
				Assert.False(hero.punchBtn.activeSelf);
				Assert.False(hero.kickbtn.activeSelf);
			}
		}
		// The success dialog opens about 7 s after the third kill (checked to one decimal), time
		// is frozen and Level1 is saved as 1.
		Assert.Equal(7f, Time.time - won, 1);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Scenes.dialogs.failedDialog.activeSelf);
		AssertFollows(hero.cam4.transform, Offset);
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		// Time scale is reset before loading the selection at index 2. There level 1's button is
		// enabled with its first child hidden, and level 2 stays disabled.
		Time.timeScale = 1;
		Application.LoadLevel(2);
		Host.Step();
		Host.Step();
		Assert.True(Scenes.selection.levels[1].GetComponent<Button>().enabled);
		Assert.False(Scenes.selection.levels[1].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(Scenes.selection.levels[2].GetComponent<Button>().enabled);
	}

	[Fact]
	public void SittingSwapsTheControlsAndStandingUndoesIt()
	{
		// Sitting sets the static sitcounter to 1 and standing sets it back to 0. Each call swaps
		// the joystick and the sit and stand buttons and sets the animation.
		LoadFight(3);
		hero.sitpos();
		Assert.Equal(1, heroattack.sitcounter);
		Assert.True(hero.joystick2.activeSelf);
		Assert.True(hero.standbtn.activeSelf);
		Assert.False(hero.Joystick.activeSelf);
		Assert.False(hero.sitbtn.activeSelf);
		Assert.True(hero.GetComponent<Animation>().IsPlaying("sitwalkstart"));
		hero.standpos();
		Assert.Equal(0, heroattack.sitcounter);
		Assert.False(hero.joystick2.activeSelf);
		Assert.False(hero.standbtn.activeSelf);
		Assert.True(hero.Joystick.activeSelf);
		Assert.True(hero.sitbtn.activeSelf);
		Assert.True(hero.GetComponent<Animation>().IsPlaying("idle"));
	}

	[Fact]
	public void ProjectileKillsTheEnemyItReachesAndBreaksOnAnythingElse()
	{
		LoadFight(3);
		// The chunks sit under an inactive parent, so FindWithTag cannot find them until a copy is
		// placed in the scene.
		GameObject assets = Make("assets", Vector3.zero, null, false);
		GameObject chunks = Make("chunks", Vector3.zero, assets.transform);
		chunks.tag = "chunks";
		// After one frame the projectile is destroyed and a chunks object stands where it was. The
		// next frame enemy2 plays its death, and enemy1 is not killed.
		GameObject projectile = Make("projectile", new Vector3(0.8f, 0, -1));
		projectile.AddComponent<particlesHit>().chunks = chunks;
		Host.Step();
		Assert.False(projectile);
		Assert.Equal(new Vector3(0.8f, 0, -1), GameObject.FindWithTag("chunks").transform.position);
		Host.Step();
		Assert.True(heroattack.enemykilled2);
		Assert.True(hero.Enemy2.GetComponent<Animation>().IsPlaying("dieforward"));
		Assert.False(heroattack.enemykilled1);

		// The first chunks are removed so that the next FindWithTag finds the new copy.
		Object.Destroy(GameObject.FindWithTag("chunks"));
		// The wall sits at z = -3 and the projectile at z = -2 aims at it. It breaks there, chunks
		// appear at its spot, and the kill count stays at 1.
		Make("wall", new Vector3(0, 0, -3)).AddComponent<BoxCollider>();
		projectile = Make("projectile", new Vector3(0, 0, -2), null);
		projectile.transform.LookAt(new Vector3(0, 0, -3));
		projectile.AddComponent<particlesHit>().chunks = chunks;
		Host.Step();
		Assert.False(projectile);
		Assert.Equal(new Vector3(0, 0, -2), GameObject.FindWithTag("chunks").transform.position);
		Assert.Equal(1, heroattack.EnemyCount);
	}
}
