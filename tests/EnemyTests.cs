/*
 * Drives the enemy scripts through timed runs and checks when strikes land, the hero's life count,
 * the failed dialog, path walking, chase range, blocking by another enemy, death, and the detector
 * that turns one enemy and the player toward each other. The Enemy helper builds one hero, one set
 * of dialogs and one path on its first call, so every enemy in a test shares them. EngineTest's
 * constructor resets the scripts' statics, so herohealth.lifecount and the kill flags start from
 * their defaults in each test.
 */
using System;
using UnityEngine;
using Xunit;
using static Scenes;

/// <summary>
/// The enemies: their paths, the chase, the strikes that kill the hero, and the detector that makes
/// one enemy and the player face each other.
/// </summary>
public class EnemyTests : EngineTest
{
	/// <summary>
	/// Null until the first Enemy call builds it; every later enemy in the same test targets this
	/// hero.
	/// </summary>
	GameObject hero;
	GameDialogs dialogs;
	PathShow path;

	/// <summary>
	/// Passes enemy number n, its position and attack script to Scenes.Enemy, wired to the shared
	/// hero, dialogs object and path; on the first call it also builds those, with the hero at the
	/// origin carrying Animation and herohealth.
	/// </summary>
	GameObject Enemy(int n, Vector3 position, Type script)
	{
		if (hero == null)
		{
			hero = Make("hero", Vector3.zero);
			hero.AddComponent<Animation>();
			hero.AddComponent<herohealth>();
			dialogs = Dialogs(out _);
			// The first leg runs along +x at z = 10 and then turns at (14, 0, 10); the walking
			// test checks an enemy on that leg.
			path = Path(new Vector3(10, 0, 10), new Vector3(14, 0, 10), new Vector3(14, 0, 14));
		}
		return Scenes.Enemy(n, position, script, hero, dialogs.gameObject, path);
	}

	[Fact]
	public void EnemyInRangeStrikesEveryFourSecondsAndTheFifthStrikeKillsTheHero()
	{
		// At 0.8 units from the hero this enemy is in strike range from the start, so it never
		// needs to walk or chase.
		Enemy(1, new Vector3(0, 0, 0.8f), typeof(attacking));
		Animation heroAnimation = hero.GetComponent<Animation>();
		// Strike k lands at 4k + 0.2 s.
		Host.Run(0.8f);
		// Each pass checks strike k: at 4k s the count is still k - 1, at 4k + 0.3 s it is k with
		// the hero playing "hit", and at 4k + 0.8 s he is back in "idle". For k = 1 that is 4.0,
		// 4.3 and 4.8 s.
		for (int strike = 1; strike <= 4; strike++)
		{
			Host.Run(3.2f);
			Assert.Equal(strike - 1, herohealth.lifecount);
			Host.Run(0.3f);
			Assert.Equal(strike, herohealth.lifecount);
			Assert.True(heroAnimation.IsPlaying("hit"));
			Host.Run(0.5f);
			Assert.True(heroAnimation.IsPlaying("idle"));
		}
		// After the loop the clock reads 16.8 s, so this run reaches 20.3 s, just past the fifth
		// strike at 20.2 s.
		Host.Run(3.5f);
		Assert.Equal(5, herohealth.lifecount);
		// The fifth strike raises the count but does not play "hit".
		Assert.False(heroAnimation.IsPlaying("hit"));
		Host.Run(0.8f);
		// At 21.1 s the failed dialog is still hidden, and by 21.3 s it is shown, so it opens
		// about 1 s after the 20.2 s strike.
		Assert.False(dialogs.failedDialog.activeSelf);
		Host.Run(0.2f);
		Assert.True(dialogs.failedDialog.activeSelf);
	}

	[Theory]
	[InlineData(typeof(attacking))]
	[InlineData(typeof(attacking2))]
	[InlineData(typeof(attacking3))]
	[InlineData(typeof(attacking4))]
	[InlineData(typeof(attacking5))]
	[InlineData(typeof(attacking6))]
	[InlineData(typeof(attacking7))]
	[InlineData(typeof(attacking8))]
	[InlineData(typeof(attacking9))]
	[InlineData(typeof(attacking10))]
	public void TwoEnemiesOfAKindStrikeOnTheirOwnTimesAndTheFifthStrikeKillsTheHero(Type script)
	{
		Enemy(1, new Vector3(0, 0, 0.8f), script);
		// The second one comes in from behind and reaches strike range after about 1.3 s.
		Enemy(1, new Vector3(0, 0, -3.5f), script);
		// At 4.5 s only the first enemy's 4.2 s strike has landed; the second enemy's first strike
		// is due at 5.5 s.
		Host.Run(4.5f);
		Assert.Equal(1, herohealth.lifecount);
		// Strikes land at 4.2, 5.5, 8.2, 9.5 and 12.2 s; the dialog opens 1 s after the fifth.
		Host.Run(8.5f);
		// 4.5 + 8.5 = 13.0 s is after the fifth strike at 12.2 s but before the dialog at 13.2 s;
		// the next 0.5 s passes that point.
		Assert.Equal(5, herohealth.lifecount);
		Assert.False(dialogs.failedDialog.activeSelf);
		Host.Run(0.5f);
		Assert.True(dialogs.failedDialog.activeSelf);
	}

	[Fact]
	public void WithTheAlarmOnStrikesComeTwoSecondsApart()
	{
		// The static alarm flag is set before the enemy exists. With it, the first strike lands
		// between 2.1 and 2.3 s and the second by 4.3 s.
		animationsControl.alarmOn = true;
		Enemy(2, new Vector3(0, 0, 0.8f), typeof(attacking2));
		Host.Run(2.1f);
		Assert.Equal(0, herohealth.lifecount);
		Host.Run(0.2f);
		Assert.Equal(1, herohealth.lifecount);
		Host.Run(2f);
		Assert.Equal(2, herohealth.lifecount);
	}

	[Fact]
	public void EnemyOutOfRangeWalksItsPathAndStaysWhenItsWalkerIsOff()
	{
		// At about 12.2 units from the hero this enemy is outside every chase range, so it walks
		// its path.
		GameObject enemy = Enemy(1, new Vector3(10, 0, 7), typeof(attacking));
		Host.Run(3f);
		Assert.True(enemy.GetComponent<Animation>().IsPlaying("walk"));
		// After 3 s it is on the first leg: z is 10 to three decimals, x is between 11 and 12, and
		// it faces +x toward (14, 0, 10).
		Assert.Equal(10, enemy.transform.position.z, 3);
		Assert.InRange(enemy.transform.position.x, 11f, 12f);
		Assert.Equal(Vector3.right, enemy.transform.forward);
		// The kill flag for enemy 1 is set and one frame runs before the walker is turned off;
		// after that the position must not change for a second.
		heroattack.enemykilled1 = true;
		Host.Step();
		enemy.GetComponent<CharterScript>().enabled = false;
		Vector3 stopped = enemy.transform.position;
		Host.Run(1f);
		Assert.Equal(stopped, enemy.transform.position);
	}

	[Fact]
	public void ChaseRangeProbeRayAndDeathRuleTheEnemy()
	{
		// attacking chases within 6 units; attacking5 ... attacking10 only within 4.
		GameObject chaser = Enemy(1, new Vector3(0, 0, 5), typeof(attacking));
		// Placed 5 units to the side, this enemy is outside its 4-unit range, so its walker stays
		// on.
		GameObject walker = Enemy(5, new Vector3(5, 0, 0), typeof(attacking5));
		Host.Run(0.5f);
		// In 0.5 s the chaser comes about one unit closer (z from 5 to 4) and faces the hero, and
		// its walker is off while it chases.
		Assert.Equal(4, chaser.transform.position.z, 1);
		Assert.Equal((hero.transform.position - chaser.transform.position).normalized, chaser.transform.forward);
		Assert.False(chaser.GetComponent<CharterScript>().enabled);
		Assert.True(walker.GetComponent<CharterScript>().enabled);
		// Another enemy in its probe ray holds the chaser: its walker takes over.
		GameObject blocker = Make("blocker", chaser.transform.position + new Vector3(0, 0, -0.5f));
		blocker.tag = "Enemy";
		blocker.AddComponent<BoxCollider>().size = new Vector3(0.5f, 2, 0.2f);
		Host.Step();
		Assert.True(chaser.GetComponent<CharterScript>().enabled);
		// One frame after the kill flag for enemy 1 is set, the attacking script is disabled.
		heroattack.enemykilled1 = true;
		Host.Step();
		Assert.False(chaser.GetComponent<attacking>().enabled);
	}

	[Fact]
	public void DetectedEnemyAndPlayerFaceEachOther()
	{
		GameObject player = Make("player", Vector3.zero);
		player.AddComponent<DetectEnemyNum>();
		// LookAtTarget2 starts off; it is expected to switch on once the player moves in front of
		// the detected enemy.
		player.AddComponent<LookAtTarget2>().enabled = false;
		path = Path(new Vector3(10, 0, 10), new Vector3(14, 0, 10));
		GameObject[] enemies = new GameObject[3];
		for (int n = 1; n <= 2; n++)
		{
			// The enemies stand at (3, 0, 3) and (6, 0, 3). Each has a disabled walker and
			// look-at, and a detector whose tag is its number.
			enemies[n] = Make("enemy" + n, new Vector3(3 * n, 0, 3));
			enemies[n].AddComponent<BoxCollider>();
			enemies[n].AddComponent<Animation>();
			CharterScript walk = enemies[n].AddComponent<CharterScript>();
			walk.path = path;
			walk.enabled = false;
			enemies[n].AddComponent<LookAtTarget>().target = player.transform;
			enemies[n].GetComponent<LookAtTarget>().enabled = false;
			PlayerDetector detector = enemies[n].AddComponent<PlayerDetector>();
			detector.player = player;
			detector.tag = n;
		}
		// The trigger is sent as a message, as the physics engine would send it. Two frames later
		// enemyTag is 2 and enemy 2 faces the player.
		player.SendMessage("OnTriggerEnter", enemies[2].GetComponent<BoxCollider>());
		Host.Step();
		Host.Step();
		Assert.Equal(2, DetectEnemyNum.enemyTag);
		Assert.Equal((player.transform.position - enemies[2].transform.position).normalized, enemies[2].transform.forward);
		Assert.False(player.GetComponent<LookAtTarget2>().enabled);
		// The enemy that was not detected walks with "walk" and does not turn toward the player.
		Assert.True(enemies[1].GetComponent<CharterScript>().enabled);
		Assert.True(enemies[1].GetComponent<Animation>().IsPlaying("walk"));
		Assert.False(enemies[1].GetComponent<LookAtTarget>().enabled);
		// At (6, 0, 2) the player has enemy 2 straight ahead along +z, so with LookAtTarget2 on he
		// faces Vector3.forward.
		player.transform.position = new Vector3(6, 0, 2);
		Host.Step();
		Host.Step();
		Assert.True(player.GetComponent<LookAtTarget2>().enabled);
		Assert.Equal(Vector3.forward, player.transform.forward);
	}
}
