/*
 * Drives one enemy that chases and strikes the hero while heroattack.enemykilled5 is false, and
 * switches itself off once that flag is set. Each frame, Update probes ahead for another "Enemy".
 * It then walks toward the hero, starts AttackOnHero within 0.9 units, or hands movement back to
 * CharterScript. Each strike starts herohit, which raises the shared herohealth.lifecount and
 * starts lvlfailed on the fifth hit.
 */
using UnityEngine;
using System.Collections;

public class attacking5 : MonoBehaviour
{
	private float speed = 2f;
	
	public GameObject hero;
	public GameObject mainCamera;
	private Animation anim;
	/// <summary>
	/// Static, so an enemy seen ahead by any instance of this class halts the chase of every
	/// instance until enemcheck clears it.
	/// </summary>
	private static bool b_enemychecker;
	private RaycastHit hit;
	private RaycastHit lefthit;
	private RaycastHit ritehit;
	private RaycastHit backhit;
	private Vector3 frontoffSets;
	private Vector3 leftoffSets;
	private Vector3 riteoffSets;
	private Vector3 backoffSets;
	private Ray ray;
	public GameObject raycube;
	/// <summary>
	/// Keeps AttackOnHero to one start per approach; it is cleared whenever the hero is 0.9 units
	/// or more away.
	/// </summary>
	private bool b_attackChecker;
	
	private static float distance = 0;
	private static int lifeCount;
	private static bool b_death;
	public AudioClip hitsound;
	
	void Start()
	{
		b_attackChecker = false;
		lifeCount = 0;
		b_enemychecker = false;
		b_death = false;
	}
	
	void Update()
	{if (heroattack.enemykilled5 == false)
	{
			Vector3 forward = raycube.transform.TransformDirection(Vector3.forward);
			Debug.DrawRay(raycube.transform.position + frontoffSets, forward, Color.red);
			// A one-unit ray from raycube; hitting a non-"Enemy" collider clears the blocking
			// flag, while hitting nothing leaves it as it was.
			if (Physics.Raycast(raycube.transform.position + frontoffSets, forward, out hit, 1f))
			{
				if (hit.collider.tag == "Enemy")
				{
					print("ok");
					b_enemychecker = true;
					StartCoroutine("enemcheck");
				}
				else
				{
					b_enemychecker = false;
				}
			}
			
			distance = Vector3.Distance(transform.position, hero.transform.position);
			
			if (distance <= 4 && b_enemychecker == false)
			{
				float step = speed * Time.deltaTime;
				transform.gameObject.GetComponent<CharterScript>().enabled = false;
				
				transform.LookAt(hero.transform.position);    // look at player
				// Example: at 0.85 units the attack loop starts once; at 0.95 the enemy steps 2 *
				// deltaTime toward the hero, about 0.033 at 60 frames per second.
				if (distance < 0.9)
				{
					if (b_attackChecker == false)
					{
						b_attackChecker = true;
						GetComponent<Animation>().CrossFade("idle2");
						StartCoroutine("AttackOnHero");
					}
				}
				else
				{
					b_attackChecker = false;
					GetComponent<Animation>().CrossFade("walk");
					transform.position = Vector3.MoveTowards(transform.position, hero.transform.position, step);    // move towards player
					// Cancelling by name drops the remaining strikes, so re-entering range
					// restarts AttackOnHero from its first wait.
					StopCoroutine("AttackOnHero");
					StopCoroutine("herohit");
				}
				
				
			}
			else
			{
				transform.gameObject.GetComponent<CharterScript>().enabled = true;
				GetComponent<Animation>().CrossFade("walk");
				StopCoroutine("AttackOnHero");
				StopCoroutine("herohit");
			}
	}
		else
		{
			StopCoroutine("AttackOnHero");
			StopCoroutine("herohit");
			transform.gameObject.GetComponent<attacking5>().enabled = false;
		}
	}
	IEnumerator AttackOnHero()
	{
		for (int i = 0; i < 9; i++)
		{
			print("i" + i);
			if (animationsControl.alarmOn == true)
			{
				yield return new WaitForSeconds(2f);
			}
			else
			{
				yield return new WaitForSeconds(4f);
			}
			GetComponent<Animation>().CrossFade("attack6");
			StartCoroutine("herohit");
		}
	}
	
	/// <summary>
	/// After 0.2 s, counts one hit on herohealth.lifecount, shared by all attackers; counts 1 to 4
	/// play the slowed hit reaction and sound.
	/// </summary>
	IEnumerator herohit()
	{
		yield return new WaitForSeconds(0.2f);
		anim = hero.gameObject.GetComponent<Animation>();
		herohealth.lifecount++;
		if (herohealth.lifecount <= 4)
		{
			hero.transform.GetComponent<Animation>().CrossFade("hit");
			anim["hit"].speed = 0.2f;
			GetComponent<AudioSource>().clip = hitsound;
			GetComponent<AudioSource>().PlayOneShot(hitsound);
			if (animationsControl.alarmOn == true)
			{
				yield return new WaitForSeconds(0.25f);
			}
			else
			{
				yield return new WaitForSeconds(0.5f);
			}
			hero.transform.GetComponent<Animation>().CrossFade("idle2");
		}
		
		// Only an exact 5 fails the level, so hits taking the count past 5 enter neither branch.
		if (herohealth.lifecount == 5)
		{
			hero.transform.GetComponent<Animation>().CrossFade("dieforward");
			StartCoroutine("lvlfailed");
		}
	}
	
	IEnumerator lvlfailed()
	{
		yield return new WaitForSeconds(1f);
		mainCamera.GetComponent<GameDialogs>().Dia_Failed();
	}
	IEnumerator enemcheck()
	{
		yield return new WaitForSeconds(2f);
		b_enemychecker = false;
	}
	
}
